/*
 * Static helpers that read, write and delete registry values, defaulting to HKEY_CURRENT_USER; the
 * longer overloads accept any other root key. The getters form a chain: GetRegistryBool,
 * GetRegistryInt and GetRegistryString call GetRegistryValue, which opens the subkey read-only and
 * returns either the stored object or the caller's default. Writers and deleters open keys with
 * write access and report success as a bool. Exceptions never leave these methods: each is passed
 * to Err.WriteErr with an empty message and replaced by false or the default.
 */
using System;
using Microsoft.Win32;
using CYDAVIK.Log;

namespace CYDAVIK.Registry
{
    /// <summary>
    /// Registry (HKEY CURRENT USER)
    /// for saving last options.
    /// </summary>
    public sealed class RegistryUtils
    {
        /// <summary>
        /// The private constructor, together with sealed, means the class is used only through its
        /// static members.
        /// </summary>
        private RegistryUtils() { }
        /// <summary>
        /// Deletes the registry value (HKEY CURRENT USER).<br/>
        /// for read last options.
        /// </summary>
        /// <param name="subKey">the sub key path.</param>
        /// <param name="name">the name of the value to delete.</param>
        /// <returns>true if is ok.</returns>
        public static bool DeleteRegistryValue(string subKey, string name)
        {
            // Spelled out because, within CYDAVIK.Registry, the bare name Registry resolves to
            // this library's own names and not to Microsoft.Win32.Registry.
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
        public static bool DeleteRegistryValue(RegistryKey root, string subKey, string name)
        {
            try
            {
                // Write access is requested because deleting needs it. When the subkey does not
                // exist, nothing is deleted and true is still returned.
                using (RegistryKey key = root.OpenSubKey(subKey, true))
                {
                    // With throwOnMissingValue set to false, deleting an absent name does nothing,
                    // so repeated deletes of the same value all succeed.
                    if (key != null)
                        key.DeleteValue(name, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log entry holds only the exception, since no message text is given.
                Err.WriteErr("", ex);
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
            // The bool default is passed boxed, so a missing entry comes back as True or False,
            // whose lowered text maps straight back to the default. Stored text is trimmed and
            // lowered first, so " False " reads as false and a DWORD 0 reads as "0".
            object regValue = RegistryUtils.GetRegistryValue(subKey, name, defaultValue);
            string valueLower = regValue.ToString().Trim().ToLower();
            if (valueLower == null)
                return defaultValue;

            // string.IsInterned returns the pooled copy for text equal to an interned literal and
            // null for anything else. Only 0, 1, false and true pick a result; any other text,
            // such as "on", returns defaultValue.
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
            // The default is handed down boxed, so an absent value converts straight back to it.
            // Convert.ToInt32 reads a DWORD directly and parses decimal strings: "42" gives 42,
            // while "4.2", "x" or "3000000000" throw, are logged and give defaultValue.
            object regValue = RegistryUtils.GetRegistryValue(subKey, name, defaultValue);
            try
            {
                return System.Convert.ToInt32(regValue);
            }
            catch (Exception ex)
            {
                Err.WriteErr("", ex);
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
            // A missing value gives null, and so does a value of any non-string kind, because of
            // the as cast.
            return RegistryUtils.GetRegistryValue(subKey, name, null) as string;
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
            // defaultValue is returned only when nothing is stored; a stored non-string value,
            // such as a DWORD, still becomes null through the as cast.
            return RegistryUtils.GetRegistryValue(subKey, name, defaultValue) as string;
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
            // Reads resolve against HKEY_CURRENT_USER, so each signed-in Windows user sees their
            // own values.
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
        public static object GetRegistryValue(RegistryKey root, string subKey, string name, object defaultValue)
        {
            try
            {
                // A read-only open is enough for GetValue, and the using block closes the key even
                // on the early return below.
                using (RegistryKey key = root.OpenSubKey(subKey))
                {
                    // ha a kulcs nem létezik akkor default value:
                    if (key == null)
                        return defaultValue;
                    // When the name is absent, GetValue returns defaultValue itself, so callers
                    // cannot tell a missing key from a missing value.
                    return key.GetValue(name, defaultValue);
                }
            }
            catch (Exception ex)
            {
                // Failures such as denied access are logged and end in the default below.
                Err.WriteErr("", ex);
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
        public static bool SetRegistryValue(RegistryKey root, string subKey, string name, object value)
        {
            try
            {
                // CreateSubKey opens an existing key for writing, or creates every missing level
                // of the path, so the first save under a new subkey works without setup.
                using (RegistryKey key = root.CreateSubKey(subKey))
                {
                    if (key == null)
                        return false;
                    // The stored kind follows the runtime type: an int becomes a DWORD and a
                    // string a string value. A null value makes SetValue throw, and the catch
                    // turns that into false.
                    key.SetValue(name, value);
                }

                return true;
            }
            catch (Exception ex)
            {
                Err.WriteErr("", ex);
                return false;
            }
        }
    }
}
