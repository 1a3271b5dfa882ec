/*
 * Holds process-wide static state: two error objects, a message box helper, a reference to the
 * GUtils instance and the debug-print logging switch, plus error codes and compile-time switches.
 * The private constructor keeps the class from being instantiated, so every member is reached
 * through the type.
 */
using System.Diagnostics.CodeAnalysis;

namespace Welrelia.Core.Common
{
    public class Global
    {
        //------------------------------------------------------------------------------
        // Fix for MS2372, suppress FXCop warning title "Types that own native resources
        // should be disposable".
        //------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1049:TypesThatOwnNativeResourcesShouldBeDisposable")]
        public static VBErrorObsolete gobjError = null;

        /// <summary>
        /// Created when the type is initialized, while gobjError starts as null and stays null
        /// until something assigns it.
        /// </summary>
        public static VBErrorObsolete gobjGError = new VBErrorObsolete();

        public static MsgBoxes gobjMsgBoxes = new MsgBoxes();

        public static GUtils gobjGUtils = GUtils.Instance;

        public static bool gcbolUseDebugPrintLog = false;

        private Global()
        {
        }

        /// <summary>
        /// Reads and writes the public field gcbolUseDebugPrintLog, so a change made through either
        /// one is seen through the other.
        /// </summary>
        public static bool IsDebugPrintLogEnabled
        {
            get
            {
                return gcbolUseDebugPrintLog;
            }
            set
            {
                gcbolUseDebugPrintLog = value;
            }
        }

        #region CONSTANTS
        //---- Error codes.
        public const short STR_UNEXPERROR = 1001;
        public const short STR_ERROR = 1009;
        /// <summary>
        /// These are const values and are copied into the code that uses them, so a changed value
        /// only takes effect in callers after they are rebuilt.
        /// </summary>
        public const bool gcbolUseErrorHandler = true;
        public const bool gcbolUseDebugAssert = false;
        public const bool dbg = false;
        #endregion
    }
}
