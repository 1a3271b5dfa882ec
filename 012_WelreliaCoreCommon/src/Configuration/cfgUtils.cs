/*
 * Static helpers for configuration handling: parsing boolean setting text, copying a file to a
 * backup location, splitting and checking backslash-separated Windows paths, and building the path
 * of a section or key by walking a CfgSection chain up to its root. The two shorter Backup
 * overloads pass an empty path and no numbering to the three-argument version. That version picks
 * the target name and then either replaces an existing backup or searches for a free numbered
 * name. The path helpers only work on strings and never touch the file system.
 */
using System;
using System.IO;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgUtils
    {
        private CfgUtils()
        {
        }

        public static bool ToBool(string value)
        {
            // Matching is case-insensitive through ToLower, and a null value throws before any
            // comparison; German and English words are accepted, so "Wahr" gives true and an empty
            // string gives false.
            string lowVal = value.ToLower();
            if (lowVal.Equals("falsch")
                || lowVal.Equals("false")
                || lowVal.Equals("0")
                || lowVal.Equals("no")
                || lowVal.Equals(""))
            {
                return false;
            }
            if (lowVal.Equals("wahr")
                || lowVal.Equals("true")
                || lowVal.Equals("1")
                || lowVal.Equals("yes"))
            {
                return true;
            }
            // Any other text, such as "2" or "maybe", is rejected rather than given a default.
            throw new FormatException();
        }

        /// <summary>
        /// Erstellt aus einer Datei eine Kopie im angegebenen Sicherungspfad.
        /// </summary>
        /// <param name="sFile">Name der zu sichernden Datei.</param>
        /// <param name="backupPath">Zielpfad der Sicherung.</param>
        public static void Backup(string sFile, string backupPath)
        {
            CfgUtils.Backup(sFile, backupPath, false);
        }

        /// <summary>
        /// Erstellt aus einer Datei eine kopie mit dem Namen 'Backup_of_' + Dateiname.
        /// </summary>
        /// <param name="sFile">Name der zu sichernden Datei.</param>
        public static void Backup(string sFile)
        {
            CfgUtils.Backup(sFile, "", false);
        }

        public static void Backup(string sFile, string backupPath, bool bolInc)
        {
            string sBackup = "";
            int iInc = 0;

            if (backupPath.Equals(""))
            {
                // An empty backupPath means a Backup folder next to the file, so C:\cfg\a.ini goes
                // to C:\cfg\Backup\Backup_of_a.ini; a given backupPath is joined without a
                // separator and must end in one.
                backupPath = Path.GetDirectoryName(sFile) + "\\Backup\\";
            }

            sBackup = backupPath + "Backup_of_" + Path.GetFileName(sFile);

            // A missing source file makes the whole call do nothing.
            if (File.Exists(sFile))
            {
                if (bolInc)
                {
                    //Datei möglichst eineindeutig machen
                    iInc = 1;
                    while (File.Exists(sBackup))
                    {
                        // Candidates append the counter and the source extension to the full
                        // backup name, e.g. Backup_of_a.ini_1.ini, then _2.ini, until one does not
                        // exist.
                        string tmp = sBackup + "_" + iInc + Path.GetExtension(sFile);

                        if (!File.Exists(tmp))
                        {
                            sBackup = tmp;
                            break;
                        }
                        else
                        {
                            FileInfo fileinfo = new FileInfo(tmp);
                            // If a taken candidate name grows past 253 characters, the search
                            // stops and the plain backup is deleted, so the copy below reuses the
                            // unnumbered name.
                            if (fileinfo.Name.Length > 253)
                            {
                                File.Delete(sBackup);
                                break;
                            }
                        }
                        iInc = iInc + 1;
                    }
                }
                else
                {
                    if (File.Exists(sBackup))
                    {
                        // Attributes such as read-only are cleared first because File.Delete fails
                        // on a read-only file.
                        File.SetAttributes(sBackup, System.IO.FileAttributes.Normal);
                        File.Delete(sBackup);
                    }
                }

                // The target folder is created when needed.
                Directory.CreateDirectory(backupPath);
                File.Copy(sFile, sBackup, true);
            }
        }

        public static string GetFileName(string s)
        {
            string tmp = "";
            // InStrRev gives the 1-based position of the last backslash, or 0 if there is none;
            // for C:\cfg\a.ini it gives 7, and Substring(7, 12 - 7) yields a.ini. A path with a
            // trailing backslash or with no backslash is returned unchanged.
            if (Microsoft.VisualBasic.Strings.InStrRev(s, @"\", -1, Microsoft.VisualBasic.CompareMethod.Binary) > 0)
            {
                if (s.Substring(s.Length - 1) != @"\")
                {
                    tmp = s.Substring(Microsoft.VisualBasic.Strings.InStrRev(s, @"\", -1, Microsoft.VisualBasic.CompareMethod.Binary) + 1 - 1, Microsoft.VisualBasic.Strings.Len(s) - Microsoft.VisualBasic.Strings.InStrRev(s, @"\", -1, Microsoft.VisualBasic.CompareMethod.Binary));
                }
                else
                {
                    tmp = s;
                }
            }
            else
            {
                tmp = s;
            }
            return tmp;
        }

        public static string GetPathName(string s)
        {
            string tmp = "";
            if (Microsoft.VisualBasic.Strings.InStrRev(s, @"\", -1, Microsoft.VisualBasic.CompareMethod.Binary) > 0)
            {
                // Using the 1-based position as the length keeps the trailing backslash, so
                // C:\cfg\a.ini gives C:\cfg\.
                tmp = s.Substring(0, Microsoft.VisualBasic.Strings.InStrRev(s, @"\", -1, Microsoft.VisualBasic.CompareMethod.Binary));
            }
            else
            {
                tmp = "";
            }

            return tmp;
        }

        public static string GetRelPath(string sFrom, string sTo)
        {
            return sTo;
        }

        public static bool IsFullPath(string sPath)
        {
            // Tests characters 2 and 3 for a drive pattern such as C:\; relative paths and UNC
            // paths give false.
            return (Microsoft.VisualBasic.Strings.Mid(sPath, 2, 2) == @":\");
        }

        public static string SetFileExtention(string sFile, string sExt)
        {
            string tmp = "";
            // An empty sExt throws here because Substring(0, 1) needs one character.
            if (!sExt.Substring(0, 1).Equals("."))
            {
                sExt = "." + sExt;
            }

            // The ending test is case-sensitive: a.ini with ini stays a.ini, but a.INI becomes
            // a.INI.ini.
            if (sFile.Length >= sExt.Length && sFile.Substring(sFile.Length - Microsoft.VisualBasic.Strings.Len(sExt)) == sExt)
            {
                tmp = sFile;
            }
            else
            {
                tmp = sFile + sExt;
            }

            return tmp;
        }

        /// <summary>
        /// Baut den Pfadnamen des Objektes (Sektion oder
        /// Schlüssel) auf den Pfadnamen auf.
        /// </summary>
        public static string GetFullPath(CfgSection oSec, string sName)
        {
            if (oSec == null) return "";
        
            // Each section's Key is prepended while moving to the parent, and the root's own key
            // is never included; for port under root > db > conn the result is \db\conn\port.
            while (oSec.Parent != null)
            {
                sName = oSec.Key + "\\" + sName;
                oSec = oSec.Parent;
            }

            return @"\" + sName;
        }

        /// <summary>
        /// Baut den Pfadnamen des Objektes (Sektion oder
        /// Schlüssel) auf den Pfadnamen auf.
        /// </summary>
        public static string GetFullName(CfgSection oSec, string sName)
        {
            if (oSec == null) return "";
            while (oSec.Parent != null)
            {
                // This is the same walk as GetFullPath, but it uses each section's Name instead of
                // its Key.
                sName = oSec.Name + @"\" + sName;
                oSec = oSec.Parent;
            }
            return @"\" + sName;
        }
    }
}
