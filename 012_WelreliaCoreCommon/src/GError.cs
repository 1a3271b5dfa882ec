/*
 * Instance wrapper over one process-wide error object held in Global.gobjError. The first GError
 * constructed creates it and later ones reuse it. Every method forwards there after filling
 * defaults for omitted arguments.
 */
namespace Welrelia.Core.Common
{
    public class GError
    {

       

        public enum enmFktReturn
        {
            FR_FORWARD_NO_MSG = -3,
            FR_ERROR_CANCEL = -2,
            FR_ERROR_MSG_DISPLAYED = -1,
            /// <summary>
            /// Implicit values continue from -1, so FR_ERROR_NO_MSG is 0 and FR_OK is 1.
            /// </summary>
            FR_ERROR_NO_MSG,
            FR_OK
        }

        public void ChkExit(enmFktReturn iRet, int lngErrorNumber)

        {

            ChkExit(iRet, lngErrorNumber, "");

        }

		public void ChkExit(enmFktReturn iRet)

        {

            // An omitted error number defaults to -1 and the description to an empty string.
            ChkExit(iRet, -1, "");

        }
        public void ChkExit(enmFktReturn iRet, int lngErrorNumber, string strDescription)
        {
            Global.gobjError.ChkExit(iRet, lngErrorNumber, strDescription);
        }

        public void LogA(string strMessage)
        {
            Global.gobjError.LogA(strMessage);
        }

		public void LogB(int lCount)
        {
            LogB(lCount, "");
        }
		public void LogB()
		{
			// An omitted count defaults to 0 and the message to an empty string.
			LogB(0, "");
		}

		public void LogB(int lCount, string strMessage)
        {
            Global.gobjError.LogB(lCount, strMessage);
        }

        void Class_Initialize_Renamed()
        {
            if (Global.gobjError == null)
            {
                Global.gobjError = new VBErrorObsolete();
            }
        }

        public GError()
        {
            Class_Initialize_Renamed();
        }

        public void SetErrorLogFile(LogFile logFile)
        {
            Global.gobjError.LogFile = logFile;
        }
		
		

        public void SetErrorShowOnConsole(bool showOnConsole)
        {
            Global.gobjError.ShowOnConsole = showOnConsole;
        }
    }
}
