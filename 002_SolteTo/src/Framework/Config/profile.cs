using Microsoft.Win32;

namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Represents a static utility class that allows the developer to serialize
    /// an object into registry or cofiguration file.
    /// </summary>
    public static class Profile
    {
        /// Writes the string value to specified profile. If the profile does not exist it creates a new profile.

        public static void WriteString(string profileName, string key, string valueName, string value)
        {
            // The path lives under HKEY_CURRENT_USER\Software\profileName\key.
            string profilePath = string.Format(@"Software\{0}\{1}", profileName, key);
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(profilePath,  true);
            if (regKey == null)
            {
                // The created key is reopened with write access before the value is set.
                Registry.CurrentUser.CreateSubKey(profilePath);
                regKey = Registry.CurrentUser.OpenSubKey(profilePath, true);
            }
            // Stored as a registry string value.
            regKey.SetValue(valueName, value, RegistryValueKind.String);
        }

        /// Reads the string value from the specified profile. If the profile does not exist it creates a new profile

        public static string ReadString(string profileName, string key, string valueName, string defaultValue)
        {
            string profilePath = string.Format(@"Software\{0}\{1}", profileName, key);
            // Opened read-only, since this method only reads.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(profilePath);
            if (regKey == null)
            {
                // A missing key gets the default written back so it exists next time, and the
                // default is returned.
                Profile.WriteString(profileName, key, valueName, defaultValue);
                return defaultValue;
            }
            else
            {
                object value = regKey.GetValue(valueName);
                // A missing value in an existing key returns the default without writing anything.
                // Non-string values come back through ToString.
                if (value != null)
                {
                    return value.ToString(); ;
                }
                else
                {
                    return defaultValue;
                }
            }
        }
    }
}
