/*
 * Encrypts and decrypts byte arrays with AES under a caller-supplied key, produces random bytes,
 * and reports whether this PC holds a valid developer licence file. EncryptToByte writes a fresh
 * IV ahead of the ciphertext and DecryptToByte reads it back from the same position, so input for
 * decryption must come from EncryptToByte.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CYDAVIK.Crypto
{
    /// <summary>
    /// Sifrovani licencnich souboru (AES, 32 bajtovy klic)
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Licence vyvojare na tomto PC
        /// </summary>
        public static string DevLicFileName = Path.Combine(CYDAVIK_DATA.Path, "DevLic.lic");

        /// <summary>
        /// Vystup: IV (16 bajtu) + zasifrovana data
        /// </summary>
        public static byte[] EncryptToByte(byte[] Data, byte[] Key)
        {
            using (Aes aes = Aes.Create())
            {
                // The key must be a valid AES length of 16, 24 or 32 bytes, or this assignment
                // throws.
                aes.Key = Key;
                // A new IV on each call makes repeated encryptions of the same data differ.
                // Example: 20 data bytes pad to 32 bytes of ciphertext, for 48 bytes in total.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(Data, 0, Data.Length);
                    }
                    return ms.ToArray();
                }
            }
        }

        public static byte[] DecryptToByte(byte[] Data, byte[] Key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                // AES uses a 128-bit block, so the first 16 bytes are the IV. Shorter input makes
                // Array.Copy throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(Data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(Data, iv.Length, Data.Length - iv.Length);
                    }
                    return ms.ToArray();
                }
            }
        }

        public static byte[] RndByte(int Count)
        {
            byte[] b = new byte[Count];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(b);
            }
            return b;
        }

        /// <summary>
        /// Povoleni vytvaret licence: jen PC s platnou licenci vyvojare
        /// </summary>
        public static bool AllowRegistredPC()
        {
            // Returns Security.OTC.LicOK for the DevLic.lic path.
            return Security.OTC.LicOK(DevLicFileName);
        }
    }
}
