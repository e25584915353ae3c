using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities
{
    /// <summary>
    /// Class containing preferences and functionality for reading and writing to Options Control ini files
    /// </summary>
    public class INI
    {
        internal const string INI_COLL_PREF = "COLLECTIVE PREFERENCE";
        /// <summary>
        /// "ANY" applies the preference to all servers.
        /// </summary>
        internal const string DEFAULT_COLL_PREF = "ANY"; //Bug 107976 applies for all servers

        /// <summary>
        /// This function writes the value for the specified section / key combination in an ini file
        /// </summary>
        /// <param name="lpAppName">Section name in ini file</param>
        /// <param name="lpKeyName">Key in ini file</param>
        /// <param name="lpString">Value to write</param>
        /// <param name="lpFileName">Path of the ini file</param>
        /// <returns>true if successful</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// Gets the INI String
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="KeyName"></param>
        /// <param name="DefaultValue"></param>
        /// <param name="sIniPath"></param>
        /// <returns></returns>
        public static string GetINIString(string SectionName, string KeyName, string DefaultValue, string sIniPath)
        {
            // All arguments must be non-null.
            if ((SectionName == null) || (KeyName == null) || (DefaultValue == null) || (sIniPath == null))
            {
                throw new System.ArgumentNullException();
            }

            // Values longer than 254 characters are truncated, because the buffer also holds the
            // terminator.
            StringBuilder sValue = new StringBuilder(255);			//temporarily holds values

            //call api function to read from ini file
            GetPrivateProfileString(SectionName, KeyName, DefaultValue, sValue, 255, sIniPath);
            return sValue.ToString();
        }


        /// <summary>
        /// Sets the INI String
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="KeyName"></param>
        /// <param name="Value"></param>
        /// <param name="sIniPath"></param>
        /// <returns></returns>
        public static bool SetINIString(string SectionName, string KeyName, string Value, string sIniPath)
        {
            if ((SectionName == null) || (KeyName == null) || (Value == null) || (sIniPath == null))
            {
                throw new System.ArgumentNullException();
            }

            return WritePrivateProfileString(SectionName, KeyName, Value, sIniPath);
        }

        /// <summary>
        /// Gets the Install Path
        /// </summary>
        /// <returns></returns>
        public static string GetInstalledPath()
        {
            // Reads the value from the PIPC.ini file that is found in the Windows directory.
            return GetINIString("PIPC", "PIHOME", string.Empty, "pipc.ini");
        }

        /// <summary>
        /// Gets an array of ini files to load
        /// </summary>
        public static string[] GetINIFiles(PBObjLib.Application app)
        {
            // Order matters: ReadINIFiles takes the first file that has the key. ProcessBook reads
            // the per-user culture file, then PIHOME\DAT. Other applications read only AcView.ini.
            // The name check is case-insensitive.
            string[] sIniFiles = null;
            if (app == null)
            {
                throw new System.ArgumentNullException();
            }

            string sPIPCHomeDirectory = GetINIString("PIPC", "PIHOME", string.Empty, "pipc.ini");
            string sPIPCHomeDAT = sPIPCHomeDirectory + "\\DAT\\Procbook.ini";
            string sPIPCHomeAcView = sPIPCHomeDirectory + "\\DAT\\AcView.ini";

            if (!app.Name.ToUpper().Contains("PROCBOOK"))
            {
                sIniFiles = new string[] { sPIPCHomeAcView };
            }
            else
            {
                string sCulture = EnvNativeMethods.GetCurrUILanguage();
                string sPIPCLocalAppSettings = System.Environment.GetEnvironmentVariable("APPDATA") + "\\PISYSTEM\\PI-PROCESSBOOK\\" + sCulture + "\\Procbook.ini";
                // default to english if the culture specific file doesn't exist
                if (!File.Exists(sPIPCLocalAppSettings) && sCulture.ToUpper().CompareTo("EN") != 0)
                    sPIPCLocalAppSettings = System.Environment.GetEnvironmentVariable("APPDATA") + "\\PISYSTEM\\PI-PROCESSBOOK\\en\\Procbook.ini";
                sIniFiles = new string[] { sPIPCLocalAppSettings, sPIPCHomeDAT };
            }
            return sIniFiles;
        }

        /// <summary>
        /// A value under HKLM overrides every INI file. A missing key or value gives an empty
        /// string, because the null ToString throws and is caught. An empty registry value counts
        /// as not set.
        /// </summary>
        internal static string GetSecurityOverride(string sectionName, string KeyName)
        {
            //Determine if the key is set to a hard value in the registry
            string retval = string.Empty;
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // This registry key exists in both 32 and 64 bit OS
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\PISystem\PI - ProcessBook\Security\" + sectionName);
                if (regKey != null)
                {
                    retval = regKey.GetValue(KeyName).ToString();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            return retval;
        }

        /// <summary>
        /// Read string from file
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="KeyName"></param>
        /// <param name="DefaultValue"></param>
        /// <param name="INIFiles"></param>
        /// <returns></returns>
        public static string ReadINIFiles(string SectionName, string KeyName, string DefaultValue, string[] INIFiles)
        {
            // Lookup order is registry override, then each file in order, then DefaultValue.
            string retval = string.Empty;
            if ((SectionName == null) || (KeyName == null) || (DefaultValue == null) || (INIFiles == null))
            {
                throw new System.ArgumentNullException();
            }
            bool found = false;
            retval = GetSecurityOverride(SectionName, KeyName);
            if (retval.Length < 1)
            {
                foreach (string iniFile in INIFiles)
                {
                    //Use a really unlikely default value to determine if the file exists
                    string temp = "This is a very unlikely default value for the key so we can differentiate between no key and empty value";
                    // The sentinel default separates a missing key from an empty value. An empty
                    // value in an earlier file stops the search and returns "".
                    retval = GetINIString(SectionName, KeyName, temp, iniFile);
                    if (retval != temp)
                    {
                        found = true;
                        break;
                    }
                }
            }
            else
            {
                found = true;
            }
            if (!found) retval = DefaultValue;
            return retval;
        }
    }
}
