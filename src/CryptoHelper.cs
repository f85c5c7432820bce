using System;
using System.Text;
using System.Security.Cryptography;

internal sealed class CryptoHelper
{
    // Fields
    private static string keyPhrase = ResourceStrings.GetString(1973699342);

    // Methods
    public static string Decrypt(string SourceString) {
        string theString = null;
        byte[] Buffer = null;
        try {
            byte[] inputBuffer = Convert.FromBase64String(SourceString);
            Buffer = inputBuffer;
            byte[] Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(keyPhrase));
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = Key;
            des.Mode = CipherMode.ECB;
            ICryptoTransform decryptor = des.CreateDecryptor();
            theString = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(Buffer, 0, Buffer.Length));
        } catch (Exception) {
            theString = string.Empty;
        }
        return theString;
    }

    public static string Encrypt(string SourceString) {
        byte[] Buffer = null;
        string theString = null;
        try {
            byte[] inputBuffer = Encoding.UTF8.GetBytes(SourceString);
            Buffer = inputBuffer;
            byte[] Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(keyPhrase));
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = Key;
            des.Mode = CipherMode.ECB;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            theString = Convert.ToBase64String(desEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
        } catch (Exception) {
            throw;
        }
        return theString;
    }

    public static string ToCharCodes(string SourceString) {
        string theString = string.Empty;
        if (!string.IsNullOrEmpty(SourceString)) {
            foreach (char Char in SourceString) {
                theString = theString + ((int)Char).ToString();
            }
        }
        return theString;
    }
}
