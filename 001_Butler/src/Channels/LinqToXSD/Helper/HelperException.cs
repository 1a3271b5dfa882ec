/*
 * Supplies an exception type with the usual constructors and a helper that reports the deepest
 * inner exception's message with the first line of its stack trace.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.Channels.LinqToXSD.Helper
{
    [Serializable]
    public class HelperException : ApplicationException
    {
        public HelperException()
        {

        }

        public HelperException(string msg)
            : base(msg)
        {
        }

        public HelperException(string msg, Exception inner)
            : base(msg, inner)
        {
        }

        protected HelperException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public static string GetFirstExceptionMessage(Exception e)
        {
            if (e == null)
                return null;
            string s;
            var  err2= e;
            // Walks to the innermost cause, or uses e itself if it has none.
            while (err2.InnerException != null)
            {
                err2 = err2.InnerException;
            }
            // StackTrace is null for an exception never thrown, so an empty string keeps IndexOf
            // from failing.
            string trace = err2.StackTrace ?? string.Empty;
            // Keeps only the text before the first newline; a one-line trace stays whole.
            s = (trace.IndexOf(Environment.NewLine) > -1) ? trace.Substring(0, trace.IndexOf(Environment.NewLine)) : trace;
            return String.Format("The original exception is: {0} {1}", err2.Message, s);
        }
    }
}
