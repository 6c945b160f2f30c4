/*
 * Encrypts and decrypts strings with DES, using the first eight characters of the SecurityKey app
 * setting as the key and a fixed IV. Encrypt returns Base64 text, and Decrypt reverses it with the
 * same key and IV.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PRIVITOR.Utils
{
    public class Security
    {
        public static string Encrypt(string stringToEncrypt)
        {
            byte[] key = { };
            byte[] IV = { 10, 20, 30, 40, 50, 60, 70, 80 };
            try
            {
                // Throws if the setting is missing or shorter than eight characters. DES needs the
                // UTF-8 bytes to total exactly eight, so those characters must be ASCII.
                key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SecurityKey"].Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                CryptoStream cryptStream = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                cryptStream.Write(byteArray, 0, byteArray.Length);
                cryptStream.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                throw;
            }
        }

        public static string Decrypt(string stringToDecrypt)
        {
            byte[] key = { };
            byte[] IV = { 10, 20, 30, 40, 50, 60, 70, 80 };
            byte[] inputByteArray = new byte[stringToDecrypt.Length];

            try
            {
                key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SecurityKey"].Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Spaces are turned back into plus signs first, because Base64 text that passes
                // through URL decoding has its '+' characters read as spaces.
                inputByteArray = Convert.FromBase64String(stringToDecrypt.Replace(" ", "+"));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // Input that does not decrypt with intact padding makes FlushFinalBlock throw
                // instead of returning text.
                cs.FlushFinalBlock();
                Encoding encoding = System.Text.Encoding.UTF8;
                return encoding.GetString(ms.ToArray()); ;
            }
            catch
            {
                throw;
            }

        }
    }
}
