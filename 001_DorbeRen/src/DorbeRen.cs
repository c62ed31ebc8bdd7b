using System;
using System.Linq;
using System.Linq.Expressions;
namespace DorbeRen
{
    public class DorbeRen
    {
        /// <summary>
        /// realloc.. managed memory
        /// 
        /// Copy an existing Array with it's values, while resising to a new size.
        /// Very simular to a realloc
        /// </summary>
        /// <param name="oldArray">Array to copy and resize</param>
        /// <param name="newSize">New array size</param>
        /// <returns>New array with the same values as the old one + new empty values if newsize is bigger  </returns>
        public static Array ResizeArray(Array oldArray, int newSize)
        {
            // Creates a new array of the same element type. Extra slots take default values, and
            // shrinking drops the tail.
            int oldSize = oldArray.Length;
            Type elementType = oldArray.GetType().GetElementType();
            Array newArray = Array.CreateInstance(elementType, newSize);
            int preserveLength = Math.Min(oldSize, newSize);
            if (preserveLength > 0)
                Array.Copy(oldArray, newArray, preserveLength);
            return newArray;
        }

    }
}
