using System;
/**** HOW TO IMPLEMENT
 * ADD THIS USING STATEMENT   - USING DORBEREN
 * THEN ADD A VARIABLE 
 * Assemblage ass = new Assemblage();
 * AT THIS POINT YOU CAN ACCESS THE VALUES IN THE CLASS
 ***/
namespace DorbeRen
{
    /// <summary>
    /// Reads attributes of the assembly that made this object, meaning the calling application
    /// rather than this library.
    /// </summary>
    public class Assemblage
    {
        System.Reflection.Assembly assembly;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Assemblage()
        {
            assembly = System.Reflection.Assembly.GetCallingAssembly();
        }

        public string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(assembly.CodeBase);
            }
        }
        public string AssemblyVersion
        {
            get
            {
                // Reports the assembly identity version, not the file version.
                return assembly.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Empty string when the attribute is absent, so callers need no null check.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                // Get all Description attributes on this assembly
                object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                // If there aren't any Description attributes, return an empty string
                if (attributes.Length == 0) { return ""; }
                // If there is a Description attribute, return its value
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// Only the first Product attribute is used.
        /// </summary>
        public string AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Product attribute, return its value
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;

            }
        }

        public string AssemblyCopyright
        {
            get
            {              
                object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);             
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Copyright attribute, return its value
                return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Empty string when no Company attribute is present.
        /// </summary>
        public string AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                // If there aren't any Company attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Company attribute, return its value
                return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
   
    }
}
