using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>
        /// The text between the first begin and the next end after it, "" when either is missing.
        /// </summary>
        public static string GetBetween(string s, string begin, string end)
        {
            int start = s.IndexOf(begin, StringComparison.Ordinal);
            if (start < 0)
                return "";
            start += begin.Length;
            int stop = s.IndexOf(end, start, StringComparison.Ordinal);
            if (stop < 0)
                return "";
            return s.Substring(start, stop - start);
        }

        /// <summary>
        /// Decrypts base64 RSA ciphertext with the key kept in the key container named key.
        /// </summary>
        public static string DecryptRSA(this string text, string key)
        {
            using (RSACryptoServiceProvider rsa = KeyContainer(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        /// <summary>
        /// Encrypts text with the key kept in the key container named key, as base64 RSA ciphertext.
        /// </summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (RSACryptoServiceProvider rsa = KeyContainer(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        private static RSACryptoServiceProvider KeyContainer(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
        }
    }
}
