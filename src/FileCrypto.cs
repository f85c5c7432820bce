/*
 * Keeps text in files as encrypted Base64. Encrypt turns UTF-8 text into Triple DES ciphertext in
 * ECB mode and then into Base64, and Decrypt reverses those steps. The two file methods wrap these
 * calls with UTF-8 file reading and writing. Both ciphers build their key by MD5-hashing the
 * shared Key string, so a file only loads under the same Key that saved it. Each method reports
 * failure by returning false rather than throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal sealed class FileCrypto
{
    /// <summary>
    /// Read from resources once, when the class is first used; changing it makes every earlier file
    /// undecryptable.
    /// </summary>
    private static string Key = ResourceStrings.GetString(1973704527);

    public static bool Decrypt(string text, out string result)
    {
        bool RetValue = false;
        result = null;
        byte[] data = null;
        try
        {
            data = Convert.FromBase64String(text);
            // MD5 gives 16 bytes, which is a valid two-key Triple DES key length.
            byte[] key_hash = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(Key));
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider() { Key = key_hash, Mode = CipherMode.ECB };
            // Bad Base64 or a wrong key raises an exception here, which is swallowed, leaving
            // result null and the return value false.
            result = Encoding.UTF8.GetString(tdes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            RetValue = true;
        }
        catch (Exception)
        {
        }
        return RetValue;
    }

    public static bool Encrypt(string text, out string result)
    {
        bool RetValue = false;
        result = null;
        byte[] data = null;
        try
        {
            data = Encoding.UTF8.GetBytes(text);
            byte[] key_hash = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(Key));
            result = Convert.ToBase64String(new TripleDESCryptoServiceProvider() { Key = key_hash, Mode = CipherMode.ECB }.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            RetValue = true;
        }
        catch (Exception)
        {
        }
        return RetValue;
    }

    public static bool SaveEncryptedFile(string file_path, string text)
    {
        bool RetValue = false;
        Encoding encoding = Encoding.UTF8;
        FileStream o_stream = null;
        try
        {
            o_stream = new FileStream(file_path, FileMode.Create);
            TextWriter writer = new StreamWriter(o_stream, encoding);
            string encrypted;
            // If encryption fails, the file has still been created or truncated, so it is left
            // empty and false is returned.
            if (Encrypt(text, out encrypted))
            {
                // The trailing newline is harmless, because Convert.FromBase64String skips
                // whitespace when LoadEncryptedFile decodes the content.
                writer.WriteLine(encrypted);
                RetValue = true;
            }
            writer.Close();
            o_stream.Close();
        }
        catch
        {
            RetValue = false;
            if (o_stream != null)
            {
                o_stream.Close();
            }
        }
        return RetValue;
    }

    public static bool LoadEncryptedFile(string file_path, out string text)
    {
        bool RetValue = false;
        text = string.Empty;
        Stream o_stream = null;
        Encoding encoding = Encoding.UTF8;
        try
        {
            o_stream = new FileStream(file_path, FileMode.Open, FileAccess.Read);
            string content = new StreamReader(o_stream, encoding).ReadToEnd();
            o_stream.Close();
            // If decryption fails, text becomes null, not empty; it stays empty only when opening
            // or reading the file fails.
            RetValue = Decrypt(content, out text);
        }
        catch
        {
            if (o_stream != null)
            {
                o_stream.Close();
            }
        }
        return RetValue;
    }
}
