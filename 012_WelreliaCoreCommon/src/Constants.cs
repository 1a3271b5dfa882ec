/*
 * Gathers application-wide settings in a class that cannot be instantiated: boolean switches,
 * message-resource ids, error-handling and button enums, and drawing defaults. Shared helper
 * objects are created once in static fields and handed out through read-only static properties.
 * CreateMessage builds a display text by appending argument values to a message.
 */
using System;

namespace Welrelia.Core.Common
{
    public class WelreliaObject
    {
    }

	public class Constants
	{

		#region "constants"

		public const bool gcbolUseErrorHandler = true;

		// Allgemeine Konstanten
		public const bool gcbolUseDebugAssert = true; // für Setzen der Variabeln in TaskConfig

		public const bool gcbolDisableArchivKennung = true;

		//Allgemein geltenden Konstanten
		public const string STR_ERRORPRIMARY = "STR_ERRORPRIMARY";
		public const string STR_ERRORSECONDARY = "STR_ERRORSECONDARY";

		public enum enmErrHandling
		{
			DID_RESENT,
			DO_REPEAT,
			DID_INITIALISED,
			DO_INITIALISE,
			DO_STOP,
			DO_NEXT,
			DO_IGNORE,
			DO_SKIPTUBE,
			DID_REMOVED,
			DO_RESTART
		}

		public const int STR_ROBOTXY = 39001;
		public const int STR_ROBOTZ = 39101;

		public const string INI_KEY = "TUBES";

		public const int STR_INICOMPONENT = 3001;
		public const int STR_RETRYCOMMAND = 3002;
		public const int STR_INIRETRY = 3003;
		public const int STR_IGNOREERROR = 3004;
		public const int STR_STOPPROGRAM = 3005;
		public const int STR_SKIPTUBE = 3006;
		public const int STR_DEACTIVATE = 3007;

		public const int STR_UNKNOWNANSWER = 1010;
		public const int STR_ERROR = 1009;

		/// <summary>
		/// Each value is a distinct power of two, so buttons can be combined with bitwise OR and
		/// tested with AND; for example, BTN_RETRY | BTN_STOP gives 17.
		/// </summary>
		public enum enmButtons
		{
			BTN_RETRY = 1,
			BTN_IGNORE = 2,
			BTN_INITIALIZE = 4,
			BTN_INITIALIZERETRY = 8,
			BTN_STOP = 16,
			BTN_SKIPTUBE = 32,
			BTN_DEACTIVATE = 64,
			BTN_REMOVE = 128
		}

		public const bool gcbolNewReady = true;

		public const int STR_RECEIVEDUNKNOWNERROR = 3101;

		public const int STR_UNEXPERROR = 1001;




		public enum enmNextCommand
		{
			FLASH_DO_NOTHING,
			FLASH_CALL_GET,
			FLASH_CALL_PUT,
			FLASH_CALL_X2GO
		}


		public enum enmLogType
		{
			LT_OUTPUT = 1,
			LT_INPUT = 2,
			LT_COMMENT = 3,
			LT_ERROR = 4
		}

        /// <summary>
        /// Static but neither const nor readonly, so any code can change it at runtime, and every
        /// later reader sees the new width.
        /// </summary>
        public static double DefaultFrameWidth = 2.0;

		public const int DefaultPositionDiameter = 15;

		#endregion
		#region "common objects"

		//Allgemeine objekte

		private static ewFile mewFile = new ewFile();

		private static GError mGError = new GError();

		/// <summary>
		/// Reuses the GUtils singleton instead of creating a new instance, unlike the neighbouring
		/// helpers.
		/// </summary>
		private static GUtils mGUtils = GUtils.Instance;

		private static ewCommon mCommon = new ewCommon();
		private static MsgBoxes mMessageBoxes = new MsgBoxes();
		private static GMathe mMath = new GMathe();
		/// <summary>
		/// A second ewFile instance, separate from mewFile: the ewFile property returns mewFile and
		/// the File property returns this one.
		/// </summary>
		private static ewFile mFile = new ewFile();

		private Constants()
		{
		}


		[System.CLSCompliant(false)]
        public static GError GError
		{
			get
			{

				return mGError;
			}
		}

        [System.CLSCompliant(false)]
        public static GUtils GUtils
		{
			get
			{

				return mGUtils;
			}
		}

        [System.CLSCompliant(false)]
        public static ewCommon Common
		{
			get
			{

				return mCommon;
			}
		}

        [System.CLSCompliant(false)]
        public static MsgBoxes MessageBoxes
		{
			get
			{

				return mMessageBoxes;
			}
		}

        [System.CLSCompliant(false)]
            public static ewFile ewFile
		{
			get
			{

				return mewFile;
			}
		}

		public static GMathe Math
		{
			get
			{

				return mMath;
			}
		}


		#endregion

		/// <summary>
		/// Trims the message, then appends each argument, the first after a space and later ones
		/// after commas. Arguments that IsNumeric accepts, numeric strings included, pass through
		/// Casts.CLng before Casts.CStr; all others pass only through Casts.CStr. For example, "
		/// Load failed " with two arguments that render as A and B becomes "Load failed A,B". With
		/// no arguments, only the trimmed message is returned.
		/// </summary>
		public static string CreateMessage(string strMessage, params Object[] vVariables)
		{
			string strRetVal = "";
			int i = 0;
			string sVariable = "";

			strRetVal = strMessage.Trim();

			for (i = vVariables.GetLowerBound(0); i <= vVariables.GetUpperBound(0); i++)
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(vVariables[i])) {
                    sVariable = Casts.CStr(Casts.CLng(vVariables[i]));
				} else {
					sVariable = Casts.CStr(vVariables[i]);
				}

                if (i == vVariables.GetLowerBound(0))
                {
					strRetVal = strRetVal + " " + sVariable;
				} else {
					strRetVal = strRetVal + "," + sVariable;
				}
			}

			return strRetVal;
		}

        [System.CLSCompliant(false)]
        public static ewFile File
		{
			get
			{

				return mFile;
			}
		}
	}
}
