/*
 * Appends tab-separated records of parameter value changes to a text file through the Scripting
 * runtime. OpenFile opens the target, LogMessage writes one line per change, and CloseFile
 * releases the stream; the finalizer also calls CloseFile. A new file starts with a column header,
 * while an existing file is appended to without one. All instances share one static
 * FileSystemObject.
 */
using Scripting;
using VB = Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgLogFile
    {
        private string mFileName = "";
        private Scripting.TextStream mTxtStream;  // stream of config file
        private static Scripting.FileSystemObject mFS = new Scripting.FileSystemObjectClass();

        /// <summary>
        /// Call OpenFile first: while mTxtStream is null this write throws NullReferenceException.
        /// The timestamp is read from the clock when the line is written.
        /// </summary>
        public void LogMessage(string sLoginName, string sUserGroup, string sParamFile, object vValOld, object vValNew)
        {
            mTxtStream.WriteLine(VB.DateAndTime.Today + "\t" + VB.DateAndTime.TimeOfDay + "\t" + "\t" +
                                 Casts.CStr(vValOld) + "\t" + Casts.CStr(vValNew) + "\t" +
                                 sParamFile + "\t" + sLoginName + "\t" + sUserGroup);
        }

        public void WriteHeader()
        {
            mTxtStream.WriteLine("Date\tTime\tParamPath\tValueOld\tValueNew\tParamFile\tLoginName\tUsergroup");
        }

        public string FileName
        {
            get
            {
                return mFileName;
            }
            set
            {
                mFileName = value;
            }
        }

        public void OpenFile()
        {
            OpenFile("");
        }

        /// <summary>
        /// An empty argument keeps the current FileName; if that is empty too, no stream is opened.
        /// </summary>
        public void OpenFile(string strFileName)
        {

            // new file name?
            if (strFileName != "")
                mFileName = strFileName;

            if ((mFileName != ""))
            {
                CloseFile();
                // Dir returns an empty string when no such file exists; TristateFalse opens the
                // stream as ASCII.
                if (VB.FileSystem.Dir(mFileName, VB.FileAttribute.Normal) == "")
                {
                    // file does not exist => create it
                    // overwrite
                    mTxtStream = (TextStream)mFS.OpenTextFile(mFileName, IOMode.ForWriting, true, Tristate.TristateFalse);
                    WriteHeader();
                }
                else
                {
                    // file already exists => attach
                    mTxtStream = (TextStream)mFS.OpenTextFile(mFileName, IOMode.ForAppending, false, Tristate.TristateFalse);
                }
            }
        }

        public void CloseFile()
        {
            if (!(this.mTxtStream == null))
            {
                mTxtStream.Close();
                mTxtStream = null;
            }
        }

        ~CfgLogFile()
        {
            this.CloseFile();
        }
    }
}
