/*
 * Turns a password string into TripleDES ciphertext and back, with the Key and IV derived from a
 * caller-supplied key string. Encrypt and Decrypt rebuild the Key and IV the same way, so
 * ciphertext decrypts only with the identical key string.
 */
using System.Security.Cryptography;

namespace TechnicalAnalysis
{
    public class PasswordEncoder
    {
        private PasswordEncoder() { }

        /// <summary>
        /// Repeats keyString to fill len bytes, adding the position to each char and truncating to
        /// a byte: for "ab" and len 4 this gives 97, 99, 99, 101. An empty keyString throws on the
        /// modulo by zero.
        /// </summary>
        private static byte[] GenerateKey(string keyString, int len)
        {
            byte[] b = new byte[len];
            for (int i = 0; i < len; i++)
            {
                b[i] = (byte)(keyString[i % keyString.Length] + i);
            }
            return b;
        }
        private static byte[] GenerateIV(string keyString, int len)
        {
            byte[] b = new byte[len];
            for (int i = 0; i < len; i++)
            {
                b[i] = (byte)(keyString[i % keyString.Length] - i);
            }
            return b;
        }

        public static byte[] Encrypt(string password, string key)
        {
            TripleDESCryptoServiceProvider tdesp = new TripleDESCryptoServiceProvider();
            tdesp.Key = GenerateKey(key, tdesp.Key.Length);
            tdesp.IV = GenerateKey(key, tdesp.IV.Length);
            // Encoding.Unicode is UTF-16, so each password char becomes two bytes before
            // encryption.
            byte[] source = System.Text.Encoding.Unicode.GetBytes(password);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, tdesp.CreateEncryptor(tdesp.Key, tdesp.IV), CryptoStreamMode.Write);
            cs.Write(source, 0, source.Length);
            // Closing the CryptoStream flushes the final padded block into ms, so ToArray must
            // come after it.
            cs.Close();
            byte[] destination = ms.ToArray();
            ms.Close();
            return destination;
        }

        public static string Decrypt(byte[] source, string key)
        {
            TripleDESCryptoServiceProvider tdesp = new TripleDESCryptoServiceProvider();
            tdesp.Key = GenerateKey(key, tdesp.Key.Length);
            tdesp.IV = GenerateKey(key, tdesp.IV.Length);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, tdesp.CreateDecryptor(tdesp.Key, tdesp.IV), CryptoStreamMode.Write);
            cs.Write(source, 0, source.Length);
            cs.Close();
            byte[] destination = ms.ToArray();
            ms.Close();
            // Decoded as UTF-16 to mirror the encoding in Encrypt.
            return System.Text.Encoding.Unicode.GetString(destination);

        }
    }
}
