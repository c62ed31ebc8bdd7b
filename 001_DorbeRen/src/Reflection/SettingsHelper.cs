using System.Text;
using System.Configuration;
using System.IO;

namespace DorbeRen.Reflection
{
    /// <summary>
    ///  usage guidance
    ///  
    ///  
    /// 1.  add '<add key="connString" value="server=localhost;uid=guest;pwd=guest;database=sampledb;"/>'  to "App.config"
    /// 2.   In the Project properties window, add a reference to "System.Configuration.dll"
    /// 
    /// 3.   Current users settings returned by calling this with no params.
    ///         = GetDefaultExeConfigPath();
    ///         
    /// 4.  call it with a specific userlevel like this:
    ///         =SettingsHelper.GetDefaultExeConfigPath(ConfigurationUserLevel.PerUserRoamingAndLocal);
    /// </summary>


    public class SettingsHelper
    {

        /// <summary>
        /// Gives a readable list of every appSettings key and value, with no separator between the
        /// entries.
        /// </summary>
        private static string ShowAppSettings()
        {

            //this method grabs all the key value pairs from the app.conf file
            // and dumps to a string
            StringBuilder sb = new StringBuilder();

            AppSettingsReader appSettingsReader = new AppSettingsReader();
        System.Collections.Specialized.NameValueCollection Settings = ConfigurationManager.AppSettings;
            string[] theKeys = ConfigurationManager.AppSettings.AllKeys;
            string theEntry = string.Empty;
            for (int i = 0; i < Settings.Count; i++)
            {
              string theKey = theKeys[i];
                // Each value is read as a string through AppSettingsReader, which throws if the
                // key has gone missing since AllKeys was read.
                theEntry = (string)appSettingsReader.GetValue(theKey, theEntry.GetType());
                sb.AppendFormat("#{0} Name: {1} Value: {2}", i, theKey, theEntry);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Private so the class is used only through its static methods.
        /// </summary>
        private SettingsHelper()
        {
        }

        /// <summary>
        /// Uses the roaming-and-local user level. When that user file does not exist yet, the
        /// appSettings dump is returned in place of a path, so callers cannot assume a file path
        /// comes back.
        /// </summary>
        public static string GetDefaultExeConfigPath()
        {
            try
            {
                System.Configuration.Configuration config =
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!File.Exists(config.FilePath))
                {
                    return ShowAppSettings();
                }
                return config.FilePath;
            }
            catch (ConfigurationException configException)
            {
                // If the configuration cannot be read, the name of the file that failed is
                // returned, which may be null.
                return configException.Filename;
            }
        }

        /// <summary>
        /// Returns the configuration file path for the given user level whether or not the file
        /// exists yet.
        /// </summary>
        public static string GetDefaultExeConfigPath(
        ConfigurationUserLevel userLevel)
        {
            try
            {
                System.Configuration.Configuration config =
                  ConfigurationManager.OpenExeConfiguration(userLevel);
                return config.FilePath;
            }
            catch (ConfigurationException configException)
            {
                return configException.Filename;
            }
        }
    }
}
