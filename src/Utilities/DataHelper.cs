using System;
using System.IO;
using System.Windows.Forms;

namespace Utilities
{
    internal static class DataHelper
    {
        /// <summary>
        /// File name without folder and extension.
        /// </summary>
        public static string GetBaseName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// Folder path ending with the directory separator.
        /// </summary>
        public static string AppendSeparator(string folder)
        {
            if (folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                return folder;
            }
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Moves the binding to the row whose key column holds the value.
        /// </summary>
        public static bool MoveToKey(BindingSource bindings, string keyColumn, object value)
        {
            int index = bindings.Find(keyColumn, value);
            if (index < 0)
            {
                return false;
            }
            bindings.Position = index;
            return true;
        }

        /// <summary>
        /// VAT number without spaces and without the country prefix, upper case.
        /// </summary>
        public static string Normalize(string code)
        {
            code = (code ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpper();
            if (code.StartsWith("CZ"))
            {
                code = code.Substring(2);
            }
            return code;
        }

        /// <summary>
        /// Czech VAT number (DIČ without prefix): 8 digits with the IČO check digit, or a 9 or 10 digit birth number.
        /// </summary>
        public static bool IsValid(string code)
        {
            if (code.Length < 8 || code.Length > 10)
            {
                return false;
            }
            foreach (char digit in code)
            {
                if (digit < '0' || digit > '9')
                {
                    return false;
                }
            }
            if (code.Length == 8)
            {
                int sum = 0;
                for (int i = 0; i < 7; i++)
                {
                    sum += (code[i] - '0') * (8 - i);
                }
                return (11 - sum % 11) % 10 == code[7] - '0';
            }
            if (code.Length == 10)
            {
                long number = long.Parse(code);
                return number % 11 == 0 || (number / 10 % 11 == 10 && number % 10 == 0);
            }
            return true;
        }

        /// <summary>
        /// Checks that the folder holds the accounting program's tables; the key is the folder's name.
        /// </summary>
        public static bool CheckTableFolder(string folder, out string key, out string error)
        {
            key = string.Empty;
            error = string.Empty;
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, "*.dat").Length == 0)
            {
                error = string.Format(ResourceStrings.GetString(1973900003), folder);
                return false;
            }
            key = new DirectoryInfo(folder).Name;
            return true;
        }
    }
}
