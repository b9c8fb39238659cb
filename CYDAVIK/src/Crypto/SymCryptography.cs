/*
 * Encrypts and decrypts UTF-8 text with TripleDES and exchanges the ciphertext as Base64. Every
 * call rederives the key and IV from the current Key and Salt strings, so both must match between
 * encryption and decryption.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYDAVIK.Crypto
{
    /// <summary>
    /// Symetricke sifrovani textu, klic odvozen z Key a Salt. Vystup Base64.
    /// </summary>
    public class SymCryptography
    {
        public enum ServiceProviderEnum
        {
            TripleDES
        }

        public string Key = "";
        public string Salt = "";

        private SymmetricAlgorithm algorithm;

        public SymCryptography(ServiceProviderEnum ServiceProvider)
        {
            algorithm = TripleDES.Create();
        }

        public string Encrypt(string Text)
        {
            byte[] data = Encoding.UTF8.GetBytes(Text);
            return Convert.ToBase64String(Transform(data, GetKey().CreateEncryptor()));
        }

        public string Decrypt(string Text)
        {
            byte[] data = Convert.FromBase64String(Text);
            return Encoding.UTF8.GetString(Transform(data, GetKey().CreateDecryptor()));
        }

        private SymmetricAlgorithm GetKey()
        {
            // Key and IV come in sequence from one derivation stream: with TripleDES defaults that
            // is 24 key bytes, then the next 8 bytes for the IV. Salt must encode to at least 8
            // bytes, otherwise this constructor throws.
            Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Key, Encoding.UTF8.GetBytes(Salt));
            algorithm.Key = derive.GetBytes(algorithm.KeySize / 8);
            algorithm.IV = derive.GetBytes(algorithm.BlockSize / 8);
            return algorithm;
        }

        /// <summary>
        /// Disposing the CryptoStream before ToArray flushes the final padded block into the
        /// MemoryStream.
        /// </summary>
        private static byte[] Transform(byte[] Data, ICryptoTransform Transform)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, Transform, CryptoStreamMode.Write))
                {
                    cs.Write(Data, 0, Data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
