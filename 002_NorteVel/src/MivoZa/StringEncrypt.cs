/*
 * Encrypts and decrypts strings with DES using a key and IV built from two static ASCII strings,
 * and returns Base64 text. Encrypt output round-trips only through Decrypt with the same two
 * strings.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FormControlEx;
using Multichannel_ECG.MivoZa;
using Newtonsoft.Json.Linq;
using LordeLio;

#endregion

namespace MivoZa
{
    public class StringEncrypt
    {
        // define the secret key (8 bytes) and initialization vector (8 bytes)
        public static string cryptoKey = "CHANGEME";
        /// <summary>
        /// Each string must give exactly 8 ASCII bytes, or setting Key or IV throws; changing
        /// either makes every value saved earlier undecryptable.
        /// </summary>
        public static string cryptoIV = "CHANGEIV";

        public static string Encrypt(string plain)
        {
            var cryptic = new DESCryptoServiceProvider();
            var key = Encoding.ASCII.GetBytes(cryptoKey);
            var iv = Encoding.ASCII.GetBytes(cryptoIV);
            var plainBytes = Encoding.UTF8.GetBytes(plain);

            cryptic.Key = key;
            cryptic.IV = iv;

            var result = "";
            using (var ms = new MemoryStream())
            {
                using (var encStream = new CryptoStream(ms, cryptic.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    encStream.Write(plainBytes, 0, plainBytes.Length);
                    // With the default CBC mode and PKCS7 padding the output is rounded up to the
                    // next 8 bytes: 10 plain bytes give 16, or 24 Base64 characters, and an empty
                    // string still gives one 8-byte block.
                    encStream.FlushFinalBlock();
                    result = Convert.ToBase64String(ms.ToArray());
                }
            }
            return result;
        }

        public static string Decrypt(string encrypted)
        {
            var cryptic = new DESCryptoServiceProvider();
            var key = Encoding.ASCII.GetBytes(cryptoKey);
            var iv = Encoding.ASCII.GetBytes(cryptoIV);

            cryptic.Key = key;
            cryptic.IV = iv;

            // Input that is not Base64 throws FormatException here; a wrong key or damaged text
            // fails with CryptographicException at FlushFinalBlock.
            var cipherBytes = Convert.FromBase64String(encrypted);

            using (var ms = new MemoryStream())
            {
                using (var encStream = new CryptoStream(ms, cryptic.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    encStream.Write(cipherBytes, 0, cipherBytes.Length);
                    encStream.FlushFinalBlock();
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
