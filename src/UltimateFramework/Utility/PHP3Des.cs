/*
 * Encrypts and decrypts strings with Triple DES in CBC mode with zero padding. Key3DES and IV3DES
 * are used as UTF-8 bytes, and the ciphertext is carried as Base64. Both methods return an empty
 * string on any error.
 */
using System;
using System.Text;
using System.Security.Cryptography;


namespace UltimateFramework.Utility
{
    public class Php3Des
    {
        //密钥
        public string Key3DES { get; set; }

        //初始化向量
        public string IV3DES { get; set; }

        /// <summary>
        /// 对字符串进行DES加密
        /// </summary>
        /// <param name="a_strString">待加密的字符串</param>
        /// <returns>加密后的BASE64编码的字符串</returns>
        public string Encrypt3DES(string a_strString)
        {
            try
            {
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                // The UTF-8 key must be 16 or 24 bytes and the IV 8 bytes. Other lengths throw and
                // end in the empty result.
                DES.Key = System.Text.Encoding.UTF8.GetBytes(Key3DES);
                DES.IV = System.Text.Encoding.UTF8.GetBytes(IV3DES);
                DES.Mode = CipherMode.CBC;
                // Zero padding fills the last 8-byte block with zero bytes, so 5 bytes of text
                // become 8. Decryption strips them afterwards.
                DES.Padding = PaddingMode.Zeros;
                ICryptoTransform DESEncrypt = DES.CreateEncryptor();
                byte[] Buffer = System.Text.Encoding.UTF8.GetBytes(a_strString);
                return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch (Exception)
            {

                return "";
            }
           
        }

        /// <summary>
        /// 对DES加密后的字符串进行解密
        /// </summary>
        /// <param name="a_strString">待解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public string Decrypt3DES(string a_strString)
        {
            try
            {
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                DES.Key = System.Text.Encoding.UTF8.GetBytes(Key3DES);
                DES.IV = System.Text.Encoding.UTF8.GetBytes(IV3DES);
                DES.Mode = CipherMode.CBC;
                DES.Padding = PaddingMode.Zeros;
                ICryptoTransform DESDecrypt = DES.CreateDecryptor();
                byte[] Buffer = Convert.FromBase64String(a_strString);
                // Removing every NUL character takes off the zero padding, and also any NUL that
                // was part of the original text.
                return System.Text.Encoding.UTF8.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length)).Replace("\0", "");
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
