/*
 * Encrypts a string with DES and returns the ciphertext as uppercase hexadecimal. The key and IV
 * are fixed, so equal input always gives equal output.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DiectMaketing.DBUtility
{
    /// <summary>
    /// DES加密
    /// </summary>
    public class DESEncrypt
    {
        private const string sKey = "DiectMak";

        /// <summary>
        /// 加密,返回十六进制字符串
        /// </summary>
        public static string Encrypt(string Text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // Key and IV are both the ASCII bytes of the same constant. DES needs exactly 8
                // bytes for each, so a constant of another length makes these assignments throw.
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                // The text is UTF-8 encoded and padded by the provider's default PKCS7 padding to
                // a multiple of 8 bytes. For example, a 3-byte input becomes 8 bytes of
                // ciphertext, which is 16 hex characters. A null Text throws here.
                byte[] inputByteArray = Encoding.UTF8.GetBytes(Text);
                byte[] outputByteArray = des.CreateEncryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
                StringBuilder ret = new StringBuilder();
                foreach (byte b in outputByteArray)
                {
                    // Each byte becomes two uppercase hex digits, so the result is twice as long
                    // as the ciphertext.
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
        }
    }
}
