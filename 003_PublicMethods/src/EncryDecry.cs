/*
 * Turns text into Base64 DES ciphertext and back, using UTF-8 with the key and IV held in the two
 * static fields, so DecryptStr undoes EncryptStr for any string that EncryptStr produced.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PublicMethods
{
    /// <summary>
    /// 字符串加密解密（DES，固定密钥，结果为Base64文本）
    /// 同一明文总得到同一密文，登录时按密文比对密码
    /// </summary>
    public static class EncryDecry
    {
        /// <summary>
        /// Both arrays are eight ASCII bytes, which is the key and block size DES needs; changing
        /// either one makes text encrypted earlier undecryptable.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("VIPMng15");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("RMTXL015");

        /// <summary>
        /// 加密
        /// </summary>
        public static string EncryptStr(string str)
        {
            byte[] data = Encoding.UTF8.GetBytes(str);
            using (DES des = DES.Create())
            using (ICryptoTransform t = des.CreateEncryptor(Key, IV))
            {
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string DecryptStr(string str)
        {
            // FromBase64String throws FormatException on text that is not Base64, and data
            // encrypted with another key or damaged in storage can make TransformFinalBlock throw
            // on the padding.
            byte[] data = Convert.FromBase64String(str);
            using (DES des = DES.Create())
            using (ICryptoTransform t = des.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
