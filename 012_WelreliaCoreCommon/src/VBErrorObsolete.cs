/*
 * Writes timestamped lines to a LogFile, with an optional running counter. Setting LogFile also
 * makes this instance the global error object. The ChkExit overloads supply -1 and an empty
 * description as defaults.
 */
namespace Welrelia.Core.Common
{
    using System;
    using System.Diagnostics;

    public class VBErrorObsolete
    {

        private LogFile mLogFile;
        private int mCount = 0;
        private bool mShowOnConsole = false;

        public VBErrorObsolete()
            : base()
        {
        }

        public LogFile LogFile
        {
            get { return mLogFile; }
            set
            {
                mLogFile = value;
                // Every assignment, null included, makes this instance the global error object,
                // replacing any earlier one.
                Global.gobjError = this;
            }
        }

        public bool ShowOnConsole
        {
            get { return mShowOnConsole; }
            set { mShowOnConsole = value; }
        }

        internal void ChkExit(
                         GError.enmFktReturn iRet, int lngErrorNumber)
        {
            this.ChkExit(iRet, lngErrorNumber, "");
        }

        internal void ChkExit(GError.enmFktReturn iRet)
        {
            this.ChkExit(iRet, -1, "");
        }

        internal void ChkExit(
                         GError.enmFktReturn iRet,
                         int lngErrorNumber,
                         string strDescription)
        {
            //Nothing to do here
            if (iRet == GError.enmFktReturn.FR_ERROR_MSG_DISPLAYED)
            {

            }
            else if (iRet == GError.enmFktReturn.FR_FORWARD_NO_MSG)
            {
                return;
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// Writes a message to the log file.
		/// </summary>
		/// <param name="message">Message to log</param>
		/// <remarks>Obsolete please use Log Service</remarks>
		internal void LogA(string message)
        {
            String strTemp;
            // A null message is ignored without any output, and the assert below is not reached.
            if (message == null) return;

            Trace.Assert(mLogFile != null, "Please call 'Constants.GError.SetErrorLogFile' before");
            // Line format is local time, a tab, the current tick count, a tab, then the message;
            // DateTime.Now is read twice, so the two values can differ slightly.
            strTemp = DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t" + message;

            mLogFile.WriteLine(strTemp);
        }

        internal void LogB(int lCount)
        {
            this.LogB(lCount, "");
        }

        internal void LogB()
        {
            // Passes an empty string rather than null, so this still writes a line and advances
            // the counter.
            this.LogB(0, "");
        }

		/// <summary>
		/// Write a message into the log with a counter
		/// </summary>
		/// <param name="lCount">Message Counter</param>
		/// <param name="message">Message</param>
		internal void LogB(int lCount, string message)
        {
            String strResult;

            if (message == null) return;

            Trace.Assert(mLogFile != null, "Please call 'Constants.GError.SetErrorLogFile' before");

            // Zero means continue the count and any other value resets it. Example: mCount 5, then
            // LogB() logs 6, LogB(10) logs 10, and the next LogB() logs 11.
            if (lCount == 0)
            {
                mCount++;
            }
            else
            {
                mCount = lCount;
            }

            strResult = DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t" + Casts.CStr(mCount) + "\t" + message;

            mLogFile.WriteLine(strResult);
        }
    }
}
