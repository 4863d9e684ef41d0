/*
 * Converts text to and from Base64 over its UTF-8 bytes; null input is treated as an empty string,
 * and Decode throws on text that is not valid Base64.
 */
using System;
using System.Text;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// UpgraderClient.ini中密码的保存格式(Base64)
    /// </summary>
    public static class CEncoder
    {
        public static string Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static string Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
        }
    }
}
