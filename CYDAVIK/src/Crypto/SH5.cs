/*
 * Appends a salt to a value, hashes the UTF-8 bytes with SHA-512 and returns the 64-byte digest as
 * Base64 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CYDAVIK.Crypto
{
    internal class SH5
    {  /// <summary>
        /// Zašifrování hesla pomocí algoritmuSHA512
        /// </summary>
        /// <param name="valueToHash">Hesldlo</param>
        /// <param name="salt">Salt</param>
        /// <returns></returns>
        internal static string SHAHash(string valueToHash, string salt)
        {
            SHA512Managed hashmanager = new SHA512Managed();
            // The salt is simply concatenated after the value, so "ab" with salt "c" hashes the
            // same as "a" with salt "bc".
            byte[] Hashdata = Encoding.UTF8.GetBytes(valueToHash + salt);
            byte[] ReturnHash = hashmanager.ComputeHash(Hashdata);
            hashmanager.Clear();
            return Convert.ToBase64String(ReturnHash);
        }
    }
}
