/*
 * Exception of the Welrelia libraries: carries an error code (a member of one of the error enums)
 * and the arguments of its message. The message text is the code's full name followed by the
 * arguments.
 */
using System;

namespace Welrelia.Core.Common
{
    [Serializable]
    public class WelreliaException : Exception
    {
        private readonly Enum mErrorCode;

        public WelreliaException(Enum errorCode, Exception innerException, params object[] args)
            : base(RetrieveErrorText(errorCode, args), innerException)
        {
            mErrorCode = errorCode;
        }

        public Enum ErrorCode
        {
            get { return mErrorCode; }
        }

        /// <summary>
        /// Builds the text of an error code, e.g. "Welrelia.Core.Common.CommonError.FileNotFound: a.txt".
        /// </summary>
        public static string RetrieveErrorText(Enum errorCode, params object[] args)
        {
            string text = errorCode.GetType().FullName + "." + errorCode;
            if (args != null && args.Length > 0)
            {
                text += ": " + string.Join(", ", args);
            }
            return text;
        }
    }
}
