/*
 * Stores and reads options in the Windows registry under HKEY_CURRENT_USER, and the longer
 * overloads accept any root key. Each short overload passes CurrentUser to the root-key overload.
 * The typed getters for bool, int and string all go through GetRegistryValue and then convert its
 * object result. No method throws: failures are logged through Err.WriteErr and become false or
 * the caller's default. Every opened key is disposed by a using block before returning.
 */
#pragma warning disable 1591

namespace CYDAVIK.Registry
{
	/// <summary>
	/// Registry (HKEY CURRENT USER)
	/// for saving last options.
	/// </summary>
	public class Registry
	{
		/// <summary>
		/// Deletes the registry value (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name of the value to delete.</param>
		/// <returns>true if is ok.</returns>
		public static bool DeleteRegistryValue(string subKey, string name)
		{
			// Fully qualified because, inside this class named Registry, a bare
			// Registry.CurrentUser would bind to this class and not to Microsoft.Win32.Registry.
			return DeleteRegistryValue(Microsoft.Win32.Registry.CurrentUser, subKey, name);
		}
		/// <summary>
		/// Deletes the registry value (Custom RootKey).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="root">the custom root key.</param>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name of the value to delete.</param>
		/// <returns>true if is ok.</returns>
		public static bool DeleteRegistryValue(Microsoft.Win32.RegistryKey root, string subKey, string name)
		{
			try
			{
				// Opened writable, since DeleteValue needs write access. A missing subkey yields
				// null, and the method still reports true because there is nothing to delete.
				// Passing false to DeleteValue likewise keeps a missing value from throwing.
				using (Microsoft.Win32.RegistryKey key = root.OpenSubKey(subKey, true))
				{
					if (key != null)
						key.DeleteValue(name, false);
				}
				return true;
			}
			catch (System.Exception ex)
			{
				CYDAVIK.Log.Err.WriteErr("Failed access or hasn't set for deleting.", ex);
				return false;
			}
		}

		/// <summary>
		/// Gets a bool value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <returns>a bool value from registry.</returns>
		public static bool GetRegistryBool(string subKey, string name)
		{
			return GetRegistryBool(subKey, name, false);
		}
		/// <summary>
		/// Gets a bool value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <param name="defaultValue">the value to return on error (if value not exist).</param>
		/// <returns>a bool value from registry.</returns>
		public static bool GetRegistryBool(string subKey, string name, bool defaultValue)
		{
			// The bool default is passed down boxed, so a missing key or value comes back as the
			// bool itself. Its ToString gives "True" or "False", which the checks below map back
			// to that same bool. A DWORD 1 becomes "1" and returns true, and a string " TRUE " is
			// trimmed and lowered to "true".
			object regValue = GetRegistryValue(subKey, name, defaultValue);
			string valueLower = regValue.ToString().Trim().ToLower();
			if (valueLower == null)
				return defaultValue;

			// IsInterned returns the pooled instance when the text equals an interned string, such
			// as the literals below, and null otherwise. Any text other than 0, 1, false or true
			// therefore ends at defaultValue; "yes" is one example.
			valueLower = string.IsInterned(valueLower);
			if (valueLower == "0" || valueLower == "false")
				return false;
			else if (valueLower == "1" || valueLower == "true")
				return true;

			return defaultValue;
		}

		/// <summary>
		/// Gets a int value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <returns>a int value from registry.</returns>
		public static int GetRegistryInt(string subKey, string name)
		{
			return GetRegistryInt(subKey, name, 0);
		}
		/// <summary>
		/// Gets a int value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <param name="defaultValue">the value to return on error (if value not exist).</param>
		/// <returns>a int value from registry.</returns>
		public static int GetRegistryInt(string subKey, string name, int defaultValue)
		{
			// Convert.ToInt32 takes a boxed DWORD as it is and parses numeric strings, so a stored
			// 5 and a stored "5" both return 5. Text like "abc", or a number beyond the Int32
			// range, throws; the raw value is logged and defaultValue is returned.
			object regValue = GetRegistryValue(subKey, name, defaultValue);
			try
			{
				return System.Convert.ToInt32(regValue);
			}
			catch (System.Exception ex)
			{
				CYDAVIK.Log.Err.WriteErr("Failed convert object to int.", ex, regValue);
			}
			return defaultValue;
		}

		/// <summary>
		/// Gets a string value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <returns>a string value from registry.</returns>
		public static string GetRegistryString(string subKey, string name)
		{
			// The as cast gives null both when nothing is stored and when the stored value is not
			// a string, for example a DWORD.
			return GetRegistryValue(subKey, name, null) as string;
		}
		/// <summary>
		/// Gets a string value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <param name="defaultValue">the value to return on error (if value not exist).</param>
		/// <returns>a string value from registry.</returns>
		public static string GetRegistryString(string subKey, string name, string defaultValue)
		{
			// A missing value returns defaultValue, but a stored value of another kind still casts
			// to null, not to the default.
			return GetRegistryValue(subKey, name, defaultValue) as string;
		}

		/// <summary>
		/// Gets a object value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <returns>a object value from registry.</returns>
		public static object GetRegistryValue(string subKey, string name)
		{
			return GetRegistryValue(subKey, name, null);
		}
		/// <summary>
		/// Gets a object value from registry (HKEY CURRENT USER).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <param name="defaultValue">the value to return on error (if value not exist).</param>
		/// <returns>a object value from registry.</returns>
		public static object GetRegistryValue(string subKey, string name, object defaultValue)
		{
			return GetRegistryValue(Microsoft.Win32.Registry.CurrentUser, subKey, name, defaultValue);
		}
		/// <summary>
		/// Gets a object value from registry (Custom RootKey).<br/>
		/// for read last options.
		/// </summary>
		/// <param name="root">the custom root key.</param>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted string.</param>
		/// <param name="defaultValue">the value to return on error (if value not exist).</param>
		/// <returns>a string value from registry.</returns>
		public static object GetRegistryValue(Microsoft.Win32.RegistryKey root, string subKey, string name, object defaultValue)
		{
			try
			{
				// Opened read-only; the using block disposes the key on every return path.
				using (Microsoft.Win32.RegistryKey key = root.OpenSubKey(subKey))
				{
					// ha a kulcs nem létezik akkor default value:
					if (key == null)
						return defaultValue;
					// GetValue supplies defaultValue when the name is absent under an existing
					// key, so a missing key and a missing value look the same to callers.
					return key.GetValue(name, defaultValue);
				}
			}
			catch (System.Exception ex)
			{
				// Errors such as denied access are logged and fall through to the default below.
				CYDAVIK.Log.Err.WriteErr("Failed access or hasn't set for saving.", ex);
			}
			return defaultValue;
		}

		/// <summary>
		/// Sets the registry value (HKEY CURRENT USER).<br/>
		/// for save last options.
		/// </summary>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted value.</param>
		/// <param name="value">the value to set.</param>
		/// <returns>true if is ok.</returns>
		public static bool SetRegistryValue(string subKey, string name, object value)
		{
			return SetRegistryValue(Microsoft.Win32.Registry.CurrentUser, subKey, name, value);
		}
		/// <summary>
		/// Sets the registry value (Custom RootKey).<br/>
		/// for save last options.
		/// </summary>
		/// <param name="root">the custom root key.</param>
		/// <param name="subKey">the sub key path.</param>
		/// <param name="name">the name which contains the wanted value.</param>
		/// <param name="value">the value to set.</param>
		/// <returns>true if is ok.</returns>
		public static bool SetRegistryValue(Microsoft.Win32.RegistryKey root, string subKey, string name, object value)
		{
			try
			{
				// CreateSubKey opens the path for writing and creates any missing levels, so a
				// first save needs no setup.
				using (Microsoft.Win32.RegistryKey key = root.CreateSubKey(subKey))
				{
					if (key == null)
						return false;
					// The registry kind follows the runtime type of value: an int is stored as a
					// DWORD and a string as a string value. This decides what the typed getters
					// above can read back.
					key.SetValue(name, value);
				}

				return true;
			}
			catch (System.Exception ex)
			{
				CYDAVIK.Log.Err.WriteErr("Failed access or hasn't set for saving.", ex);
				return false;
			}
		}
	}
}
