/*
 * Returns fixed project metadata: a constant GUID, a description and two times parsed from the
 * same literal, so StartTime and LastUpdated always match.
 */
using System;

namespace DorbeRen
{
   public static  class thisProject
    {
       public static Guid UniqueIdentifier()
        {
            return new Guid("{EB4E7279-863B-4752-877B-843C3AD9A108}");
        }

       public static string Description()
       {
           return "Generic class.";
       }

       public static System.DateTime StartTime()
       {
           return System.DateTime.Parse(@"2009-05-16 09:19:43.087");
       }

       public static System.DateTime LastUpdated()
       {
           return System.DateTime.Parse(@"2009-05-16 09:19:43.087");
       }
    }
}
