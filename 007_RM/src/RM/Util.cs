using System;
using System.IO;
using RM.Properties;

namespace RM
{
    /// <summary>The manager's texts by key and the folder of its default images.</summary>
    public static class Util
    {
        public static readonly string PathlocationDefaultimages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Images");

        /// <summary>The text of the key, filled with the arguments when there are any; the key itself when it has no text.</summary>
        public static string Rm(string key, params object[] args)
        {
            string text = Resources.GetString(key) ?? key;
            return args.Length == 0 ? text : String.Format(text, args);
        }

        public static string fullFileName(string folder, string fileName)
        {
            return Path.Combine(folder, fileName);
        }
    }
}
