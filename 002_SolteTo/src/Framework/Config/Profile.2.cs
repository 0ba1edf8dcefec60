using System;
using Microsoft.Win32;

namespace SolteTo.Framework.Config
{
	/// <summary>
	/// Handling of Profile entries
	/// </summary>
	public static class Profile
	{
		/// <summary>
		/// Write Profile strings
		/// </summary>
		/// <param name="profileName">name of the profile</param>
		/// <param name="key">path to the entry</param>
		/// <param name="valueName">Name, which can be read from the Profile</param>
		/// <param name="value">String to be written as profile</param>
		public static void WriteString(string profileName, string key, string valueName, string value)
		{
			// Stored under HKEY_CURRENT_USER\Software\{profileName}\{key}.
			string regKey = string.Format("Software\\{0}\\{1}", profileName, key);
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(regKey, true);
			if (rk == null)
			{
				// CreateSubKey result is not kept; the key is reopened writable before setting the
				// value.
				Registry.CurrentUser.CreateSubKey(regKey);
				rk = Registry.CurrentUser.OpenSubKey(regKey, true);
			}
			rk.SetValue(valueName, value, RegistryValueKind.String);
		}
	
		/// <summary>
		/// Reads back a Profile String from the registry
		/// </summary>
		public static string ReadString(string profileName, string key, string valueName, string defaultValue)
		{
			string regKey = string.Format("Software\\{0}\\{1}", profileName, key);
			// Opened read-only; writing goes through WriteString.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(regKey);
			if (rk == null)
			{
				// Missing key: the default is written first, so the first read also creates the
				// key and value.
				WriteString(profileName, key, valueName, defaultValue);
				return defaultValue;
			}
			Object o = rk.GetValue(valueName);
			// Key present but value missing returns the default without writing it.
			if (o != null)
			{
				// Values of non-string kinds come back through ToString.
				return o.ToString();
			}
			return defaultValue;
		}
	}
}
