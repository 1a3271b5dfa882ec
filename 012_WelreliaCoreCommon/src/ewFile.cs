/*
 * Static file and path helpers: name splitting built on Visual Basic's one-based InStr and
 * InStrRev, directory tests and relative paths through shell path wrappers, and a file check that
 * can report a missing file in a message box.
 */
using System;
using Microsoft.VisualBasic;
using Welrelia.Core.Common.WinAPI;

namespace Welrelia.Core.Common {
	
	public class ewFile
	{
		public delegate void ItemFoundDelegate(string sPath, string sFileName, bool fCancel);

		ewCommon ewCom = new ewCommon();

		public enum WalkDirConsts
		{
			dwWalkDirNormal = 0,
			dwWalkCurDirOnly = 1,
			dwDirectoriesOnly = 2
		}

		public enum ewECSIDL
		{
			ewCSIDL_DESKTOP = 0x0,
			ewCSIDL_PROGRAMS = 0x2,
			ewCSIDL_CONTROLS = 0x3,
			ewCSIDL_PRINTERS = 0x4,
			ewCSIDL_PERSONAL = 0x5,
			ewCSIDL_FAVORITES = 0x6,
			ewCSIDL_STARTUP = 0x7,
			ewCSIDL_RECENT = 0x8,
			ewCSIDL_SENDTO = 0x9,
			ewCSIDL_BITBUCKET = 0xA,
			ewCSIDL_STARTMENU = 0xB,
			ewCSIDL_DESKTOPDIRECTORY = 0x10,
			ewCSIDL_DRIVES = 0x11,
			ewCSIDL_NETWORK = 0x12,
			ewCSIDL_NETHOOD = 0x13,
			ewCSIDL_FONTS = 0x14,
			ewCSIDL_TEMPLATES = 0x15,
			ewCSIDL_COMMON_STARTMENU = 0x16,
			ewCSIDL_COMMON_PROGRAMS = 0x17,
			ewCSIDL_COMMON_STARTUP = 0x18,
			ewCSIDL_COMMON_DESKTOPDIRECTORY = 0x19,
			ewCSIDL_APPDATA = 0x1A,
			ewCSIDL_PRINTHOOD = 0x1B
		}

		public enum ewGetCharType
		{
			ewGCT_INVALID = 0,
			ewGCT_LFNCHAR = 1,
			ewGCT_SHORTCHAR = 2,
			ewGCT_WILD = 4,
			ewGCT_SEPARATOR = 8
		}

		public enum ewPathSeparator
		{
			ewPS_BACKSLASH = 0x5C,
			ewPS_SLASH = 0x2F
		}


		public static string GetPath(string File)
		{
			int iPos = 0;

			// suche letzten \
			iPos = Strings.InStrRev(File, "\\", -1, CompareMethod.Binary) - 1;
			
			// InStrRev gives the one-based position of the last backslash, so minus one is its
			// zero-based index, and Substring keeps what precedes it: "C:\dir\a.txt" gives
			// "C:\dir". With no backslash, or one only at the start, the result is an empty
			// string.
			if (iPos > 0)
			{
				return File.Substring(0, iPos);
			} else {
				return "";
			}
		}


		public static string GetExtension(string sFile)
		{
			// The one-based position of the last dot equals the zero-based start of the text after
			// it, so "a.txt" gives "txt"; with no dot, InStrRev returns 0 and the whole name comes
			// back.
			return sFile.Substring(Strings.InStrRev(sFile, ".", -1, CompareMethod.Binary) + 1 - 1);

		}


		public static bool CheckFile(string sFile, string sCaption)
		{
			return CheckFile(sFile, sCaption, false);
		}

		public static bool CheckFile(string sFile)
		{
			return CheckFile(sFile, "", false);
		}

        public static bool CheckFile(string sFile, string sCaption, bool fMsgBox)
		{
		    // The non-short-circuit & evaluates all three tests, so sFile must not be null: its
		    // Length is read even after File.Exists fails. The result is true only for an
		    // existing, non-empty path that is not a directory.
		    if (System.IO.File.Exists(sFile) & sFile.Length != 0 & !ewPathIsDirectory(sFile))
                return true;

		    if (!fMsgBox)
		        return false;

		    string sMessage = Welrelia.Core.Localization.Res.Search(typeof(CommonError).FullName + "." + CommonError.FileNotFound, sFile);
		    System.Windows.Forms.MessageBox.Show(sMessage, sCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		    return  false;
		}


		/// <summary>
		/// ###########################################################
		/// vorhandene Extension entfernen
		/// ###########################################################
		/// </summary>
		/// <param name="sFile"></param>
		/// <returns></returns>
		public static string RemoveExtension(string sFile)
		{
			string strRetVal = "";
			int i = 0;

			// The last dot's one-based position minus one is the length to keep: "a.b.txt" gives
			// "a.b", and ".cfg" gives an empty string.
			i = Strings.InStrRev(sFile, ".", -1, CompareMethod.Binary);

			if (i > 0) {

				// cut File name
				strRetVal = sFile.Substring(0, i - 1);
			} else {

				// no extension delected
				strRetVal = sFile;
			}
			return strRetVal;
		}



		private static string CutBuffer(string strBuffer)
		{
			// Keeps the text before the first NUL, so "abc" followed by padding NULs gives "abc";
			// without any NUL, InStr returns 0 and Substring throws ArgumentOutOfRangeException.
			return strBuffer.Substring(0, Strings.InStr(strBuffer, Strings.Chr(0).ToString(), CompareMethod.Binary) - 1);
		}


		public static string ewPathAddBackslash(string strPath)
		{
			string strRetVal = "";

			// add "\"
			if (strPath.EndsWith(new string(System.IO.Path.DirectorySeparatorChar, 1))) {
				strRetVal = strPath;
			} else {
				strRetVal = strPath + System.IO.Path.DirectorySeparatorChar;
			}

			return strRetVal;
		}


		public static bool ewPathIsDirectory(string strPath)
		{
			return ShlWAPI.PathIsDirectory(strPath) != 0;
		}

		public static string ewPathRelativePathTo2(string strFrom, string strTo, System.IO.FileAttributes dwAttrFrom)
		{
			return ewPathRelativePathTo2(strFrom, strTo, dwAttrFrom, System.IO.FileAttributes.Directory);
		}

		public static string ewPathRelativePathTo2(string strFrom, string strTo)
		{
			return ewPathRelativePathTo2(strFrom, strTo, System.IO.FileAttributes.Directory, System.IO.FileAttributes.Directory);
		}

		public static string ewPathRelativePathTo2(string strFrom, string strTo, System.IO.FileAttributes dwAttrFrom, System.IO.FileAttributes dwAttrTo)
		{
			string RetVal = null;

			RetVal = ShlWApi.ewPathRelativePathTo(strFrom, dwAttrFrom, strTo, dwAttrTo);
			// An empty result is replaced by strTo itself; both shorter overloads treat their
			// unspecified ends as directories.
			if (RetVal == "")
				RetVal = strTo;

			return RetVal;
		}


		public static string ewPathRemoveBackslash(string strPath)
		{

			string RetVal = "";

			// An empty path stays empty, and only one trailing separator is removed, so a path
			// ending in two separators keeps one.
			if (strPath.Length != 0)
			{
				if (strPath.EndsWith(new string(System.IO.Path.DirectorySeparatorChar, 1)))
				{
					RetVal = strPath.Substring(0, strPath.Length - 1);
				}
				else
				{
					RetVal = strPath;
				}
			}

			return RetVal;
		}


		public static string ewPathRemoveExtension(string strPath)
		{ 
			// GetDirectoryName returns null for a root such as "C:\", hence the ?? fallback;
			// "C:\dir\a.txt" gives "C:\dir\a" and "a.txt" gives "a".
			return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strPath) ?? "", System.IO.Path.GetFileNameWithoutExtension(strPath));
		}


		public static string ewPathUnquoteSpaces(string strPath)
		{

			string strRetVal = "";

			//remove quotes
			if ((strPath.EndsWith("\"") & strPath.StartsWith("\""))) {
				strRetVal = strPath.Substring(1, strPath.Length - 2);

			} else {
				strRetVal = strPath;
			}

			return strRetVal;
		}
	}
	
}
