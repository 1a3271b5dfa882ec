/*
 * Bundles helpers used across projects: VB-style string and boolean conversions, beeping, a sleep
 * that keeps the Windows Forms message loop running, and a file move that can pick a free numbered
 * name. CTBool and CTBool2Str are instance members reached through the lazily created singleton
 * Instance. The tri-state enmTriBool links CTBool, CTBool2Bool and CTBool2Str, and it keeps a
 * missing value apart from false.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// GUtils Singleton (with double checked locking) : An Object with misc for all projects.
    /// </summary>    
    public sealed class GUtils
    {
        private static volatile GUtils mGUtilsInstance;
        public object lockvar = "";
        private static object locObject = new object();

        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern long GetWindowThreadProcessId(long hwnd, long lpdwProcessId);

        private GUtils()
        {
        }

        /// <summary>
        /// Returns allways the same instance of GUtils class.
        /// </summary>
        /// 
        public static GUtils Instance
        {
            get
            {
                // The first null check skips the lock once the instance exists. The second check,
                // inside the lock, stops two threads that both saw null from each creating an
                // instance.
                if (mGUtilsInstance == null)
                {
                    lock (locObject)
                    {
                        if (mGUtilsInstance == null)
                        {
                            mGUtilsInstance = new GUtils();
                        }
                    }
                }

                return mGUtilsInstance;
            }
        }

        //Clear Collection 
        public static void ClearCollection(object col)
        {
            // Visual Basic collections are 1-based, so removing index 1 until Count is 0 empties
            // the collection from the front. col must be a Microsoft.VisualBasic.Collection or the
            // cast throws.
            Microsoft.VisualBasic.Collection myCol = null;

            //retype
            myCol = (Microsoft.VisualBasic.Collection)col;

            //Delete Collection
            while (myCol.Count > 0)
                myCol.Remove(1);
        }

        public static string CutComment(string strLine)
        {
            return CutComment(strLine, ";");
        }

        //Entfernt Kommentare aus String
        public static string CutComment(string strLine, string strComment)
        {
            string strResult = "";
            int intLength = 0;

            // InStr returns the 1-based position of the first marker, or 0 if it is absent.
            // Example: "abc ;x" gives 5, and Substring(0, 4) keeps "abc " before ewCommon.ewTrim.
            intLength = Microsoft.VisualBasic.Strings.InStr(strLine, strComment, Microsoft.VisualBasic.CompareMethod.Binary);

            if (intLength > 0)
                strResult = ewCommon.ewTrim(strLine.Substring(0, intLength - 1));
            else
                strResult = ewCommon.ewTrim(strLine);

            return strResult;
        }

        //Umwandeln eines Strings in einen Zahlenwert
        public static double ToDbl(string strNumber)
        {
            //Trennzeichen wird in englisch erzwungen
            strNumber = strNumber.Replace(',', '.');
            // Val reads only the leading numeric part and always takes '.' as the decimal
            // separator. "1,5" becomes "1.5" and gives 1.5, and "12abc" gives 12. "1.000,5"
            // becomes "1.000.5", so Val stops at the second '.' and gives 1.
            return Microsoft.VisualBasic.Conversion.Val(strNumber);
        }

        //Bool ersetzten durch Funktion mit Fehlerprüfung
        //-----------------------------------------------
        public static bool ToBool(string Value)
        {
            bool functionReturnValue = false;
            string strHelp = "";

            // Only the five listed spellings give false after lowercasing. Any other text, such as
            // "nein" or " false" with a leading space, gives true. A null Value throws here.
            strHelp = Value.ToLower();

            //check on 'falsch', added '0'
            //added empty string "" because MATLAB returns no string on false
            if (strHelp == "falsch" | strHelp == "false" | strHelp == "0" | strHelp == "no" | strHelp == "")
                functionReturnValue = false;
            else
                functionReturnValue = true;

            return functionReturnValue;
        }

        public enum enmTriBool
        {
            TB_MISSING = -1,
            TB_FALSE = 0,
            TB_TRUE = 1
        }

        public enmTriBool CTBool(string strVal)
        {
            enmTriBool functionReturnValue = enmTriBool.TB_FALSE;
            GUtils.enmTriBool GU = GUtils.enmTriBool.TB_FALSE;

            // Len treats null like an empty string, so both give TB_MISSING. Otherwise Val
            // decides: "1" or "-2" give TB_TRUE, while "0" or "abc" give TB_FALSE.
            if (Microsoft.VisualBasic.Strings.Len(strVal) == 0)
                GU = GUtils.enmTriBool.TB_MISSING;
            else if (Microsoft.VisualBasic.Conversion.Val(strVal) != 0)
                GU = GUtils.enmTriBool.TB_TRUE;
            else
                GU = GUtils.enmTriBool.TB_FALSE;

            functionReturnValue = GU;

            return functionReturnValue;
        }

        public static bool CTBool2Bool(enmTriBool val_Renamed, bool Default_Renamed)
        {
            bool CTBool2BoolRet = false;

            // TB_MISSING yields the caller's default, and any value other than TB_FALSE counts as
            // true.
            if( val_Renamed == enmTriBool.TB_MISSING)
                CTBool2BoolRet = Default_Renamed;
            else if ( val_Renamed == enmTriBool.TB_FALSE )
                CTBool2BoolRet = false;
            else
                CTBool2BoolRet = true;

            return CTBool2BoolRet;
        }

        public string CTBool2Str(enmTriBool val_Renamed)
        {
            string CTBool2StrRet = "";
            // Produces the strings that CTBool maps back to the same value: "" to TB_MISSING, "0"
            // to TB_FALSE and "1" to TB_TRUE.
            if( val_Renamed == enmTriBool.TB_MISSING )
                CTBool2StrRet = "";
            else if ( val_Renamed == enmTriBool.TB_FALSE )
                CTBool2StrRet = "0";
            else
                CTBool2StrRet = "1";
            return CTBool2StrRet;
        }

        //Hilfsfunktion zum zusammenbauen von Strings
        public static void AddStr(string strNewString, ref string strOldString, string strTrennZeichen)
        {
            strOldString = strOldString + strNewString + strTrennZeichen;
        }

        //Beep ersetzen
        public static void BeepX(int Anzahl)
        {
            BeepX(Anzahl, 540);
        }

        public static void BeepX()
        {
            BeepX(1, 540);
        }

        public static void BeepX(int Anzahl, int Zwischenzeit)
        {
            int i = 0;

            // The pause comes only between beeps, so 3 beeps with the default 540 ms sleep 1080 ms
            // in total. An Anzahl of 0 or less gives no beep.
            for (i = 1; i <= Anzahl; i++)
            {
                if (i > 1)
                    System.Threading.Thread.Sleep(Zwischenzeit);

                Microsoft.VisualBasic.Interaction.Beep();
            }
        }

        //Funktion sleept die Übergebene Zeitdauer tatsächlich !!!!
        // Parameter: Zu sleepene Zeitdauer in ms
        public static void SleepT()
        {
            SleepT(1000);
        }

        public static void SleepT(int Zeitdauer)
        {
            //Zeitdauer in ms
            DateTime myNow;
            DateTime OK2;
            OK2 = System.DateTime.Now;
            // One DateTime tick is 100 ns, so milliseconds times 10,000 gives ticks: 1000 ms adds
            // 10,000,000 ticks.
            OK2 = new DateTime(OK2.Ticks + ((long)Zeitdauer * 10000));

            // Busy-waits while DoEvents pumps Windows messages, so the UI keeps responding and
            // other event handlers can run during the wait. The do-while makes at least one pass,
            // so a duration of 0 or less still pumps messages once.
            do
            {
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                catch(Exception ex)
                {
                    // An exception from a pumped handler is reported and the wait goes on.
                    ExceptionProcessing.RaiseExceptionEvent("GUTILS-Sleept", ex);
                }

                myNow = DateTime.Now;
            } while (myNow.Ticks < OK2.Ticks);
        }

        public static void MoveFileInc(string strExistingFileName, string strNewFileName)
        {
            MoveFileInc(strExistingFileName, strNewFileName, false);
        }

        public static void MoveFileInc(string strExistingFileName, string strNewFileName, bool bolFileNameInc)
        {
            string strFileInc = "";
            string strExt = "";
            int i = 0;
            int intLenHelp = 0;

            // Dir returns the matching file name, or an empty string if nothing matches, so a
            // non-empty result means the target already exists.
            if (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.FileSystem.Dir(strNewFileName, Microsoft.VisualBasic.FileAttribute.Normal)) > 0)
            {
                if (bolFileNameInc == true)
                {
                    strExt = ewFile.GetExtension(strNewFileName);

                    // Tries the counters 1, 2, … appended with '_' before the extension until Dir
                    // finds no such file; if _1 and _2 exist, _3 is used.
                    do
                    {
                        i = i + 1;
                        strFileInc = ewFile.RemoveExtension(strNewFileName) + "_" + i + "." + strExt;

                        //Prüfung ob Dateiname nicht die erlaubte Länge überschreitet
                        intLenHelp = Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.FileSystem.Dir(strFileInc, Microsoft.VisualBasic.FileAttribute.Normal));
                        if (intLenHelp > 253)
                        {
                            strFileInc = strNewFileName;
                            break;
                        }
                    } while (intLenHelp != 0);
                }
                else
                {
                    strFileInc = strNewFileName;
                }
            }
            else
            {
                strFileInc = strNewFileName;
            }

            // If the chosen name already exists, File.Move throws an IOException, because it does
            // not overwrite.
            System.IO.File.Move(strExistingFileName, strFileInc);
        }

    }
}
