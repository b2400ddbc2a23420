/*
 * Computes a file's MD5 hash as a lowercase hex string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class MD5Util
{
 /// <summary>
    /// 获取文件的MD5码 
    /// </summary>
    /// <param name="fileName">文件的绝对路径</param>
    public static string GetMD5HashFromFile(string fileName)
    {
        try
        {
            // A missing file returns null instead of throwing.
            if (!File.Exists(fileName)) {
                   return null;
            }
            FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so the 16-byte hash gives 32
                // characters.
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception ex)
        {
            // Any failure is rethrown as a plain Exception that keeps only the original message.
            throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
        }
    }
}
