/*
 * The path helpers that the code once took from the Windows shell library (shlwapi.dll), written
 * with System.IO and plain string work so that they run on every platform. Paths keep the
 * separator they are written with ('\' or '/'); both are understood.
 */
using System.Collections.Generic;
using System.IO;

namespace Welrelia.Core.Common.WinAPI
{
    public class ShlWApi
    {
        private static readonly char[] Separators = { '\\', '/' };

        /// <summary>
        /// Joins a folder and a path like PathCombine: a rooted second path stands alone, and "."
        /// and ".." parts are resolved.
        /// </summary>
        public static string ewPathCombine(string strDir, string strFile)
        {
            string path;
            if (string.IsNullOrEmpty(strFile))
                path = strDir ?? "";
            else if (string.IsNullOrEmpty(strDir) || IsRooted(strFile))
                path = strFile;
            else
                path = strDir.TrimEnd(Separators) + SeparatorOf(strDir + strFile) + strFile;
            return Canonicalize(path);
        }

        /// <summary>
        /// The relative path from strFrom (a folder when dwAttrFrom says so, else a file) to strTo,
        /// like PathRelativePathTo; "" when the two have no common start.
        /// </summary>
        public static string ewPathRelativePathTo(string strFrom, FileAttributes dwAttrFrom, string strTo, FileAttributes dwAttrTo)
        {
            string[] from = strFrom.Split(Separators, System.StringSplitOptions.RemoveEmptyEntries);
            string[] to = strTo.Split(Separators, System.StringSplitOptions.RemoveEmptyEntries);
            int fromCount = (dwAttrFrom & FileAttributes.Directory) != 0 ? from.Length : from.Length - 1;
            int common = 0;
            while (common < fromCount && common < to.Length && string.Equals(from[common], to[common], System.StringComparison.OrdinalIgnoreCase))
                common++;
            if (common == 0) return "";

            List<string> parts = new List<string>();
            for (int i = common; i < fromCount; i++) parts.Add("..");
            if (parts.Count == 0) parts.Add(".");
            for (int i = common; i < to.Length; i++) parts.Add(to[i]);
            return string.Join(SeparatorOf(strFrom + strTo).ToString(), parts.ToArray());
        }

        private static bool IsRooted(string path)
        {
            return path.IndexOfAny(Separators) == 0 || (path.Length >= 2 && path[1] == ':');
        }

        private static char SeparatorOf(string path)
        {
            int pos = path.IndexOfAny(Separators);
            return pos < 0 ? '\\' : path[pos];
        }

        private static string Canonicalize(string path)
        {
            char sep = SeparatorOf(path);
            string prefix = "";
            string rest = path;
            if (rest.Length >= 2 && rest[1] == ':')
            {
                prefix = rest.Substring(0, 2);
                rest = rest.Substring(2);
            }
            int lead = rest.Length - rest.TrimStart(Separators).Length;
            prefix += new string(sep, lead);

            List<string> parts = new List<string>();
            foreach (string part in rest.Split(Separators, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == ".") continue;
                if (part == ".." && parts.Count > 0 && parts[parts.Count - 1] != "..")
                    parts.RemoveAt(parts.Count - 1);
                else if (part != ".." || prefix.Length == 0)
                    parts.Add(part);
            }
            string result = prefix + string.Join(sep.ToString(), parts.ToArray());
            if (parts.Count > 0 && rest.Length > 0 && System.Array.IndexOf(Separators, rest[rest.Length - 1]) >= 0)
                result += sep;
            return result;
        }
    }

    public class ShlWAPI
    {
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;

        /// <summary>
        /// FILE_ATTRIBUTE_DIRECTORY when the path is an existing folder, else 0.
        /// </summary>
        public static int PathIsDirectory(string pszPath)
        {
            return Directory.Exists(pszPath) ? FILE_ATTRIBUTE_DIRECTORY : 0;
        }
    }
}
