using System.IO;
using System.Xml.Serialization;

namespace DorbeRen
{
    /// <summary>
    /// USAGE INCLUDES EASIER TO READ XML CONFIGS , SO YOU CAN SERIALIZE THE XML TO AN OBJECT
    /// </summary>
    public static class XmlTools
    {

        /// <summary>
        /// Extension method; serializes using the static type T, not the runtime type. StringWriter
        /// makes the declaration say utf-16.
        /// </summary>
        public static string ToXmlString<T>(this T input)
        {
            using (var writer = new StringWriter())
            {
                input.ToXml(writer);
                return writer.ToString();
            }
        }

        public static void ToXml<T>(this T objectToSerialize, Stream stream)
        {
            // The stream is not closed; the caller owns it.
            new XmlSerializer(typeof(T)).Serialize(stream, objectToSerialize);
        }

        public static void ToXml<T>(this T objectToSerialize, StringWriter writer)
        {
            new XmlSerializer(typeof(T)).Serialize(writer, objectToSerialize);
        }
    }


}
