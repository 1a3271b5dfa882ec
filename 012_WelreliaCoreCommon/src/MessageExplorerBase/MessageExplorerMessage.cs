/*
 * Represents one log entry from an ISource and converts it to and from a single delimited line. A
 * new message records the calling thread's name and id and normalises its text through
 * ReplaceChars. ToString writes a start character followed by the timestamp, source ID, thread
 * name, thread id, message and info, separated by control characters. BuildMessageFromString
 * splits such a line back and looks up the source by ID in a given list. Parsing, colours and
 * execution are delegated to the source.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Welrelia.Core.Common.Logging;
using System.Drawing;
using System.Xml.Schema;
using System.Xml.Serialization;
using Welrelia.Core.Common.MessageExplorerBase.Interfaces;
using Welrelia.Core.Common.MessageExplorerBase.Sources;

namespace Welrelia.Core.Common.MessageExplorerBase
{
    public class MessageExplorerMessage
    {

        private String mThreadName;
        private Int32 mThreadId;
        private String mInfo;
        private String mMessage;
        private DateTime mTimeStamp;
        private ISource mMessageSource;
        /// <summary>
        /// Holds the result of the source's Parse after first use.
        /// </summary>
        private Dictionary<String, String> mParsedMessageDetails;

        public String SourceID
        {
            get { return mMessageSource.ID; }
        }

        public String ThreadName
        {
            get { return mThreadName; }
        }

        public Int32 ThreadId
        {
            get { return mThreadId; }
        }

        public String Info
        {
            get { return mInfo; }
        }

        public String MessageString
        {
            get { return mMessage; }
        }

        public DateTime TimeStamp
        {
            get { return mTimeStamp; }
        }

        public bool IsExecuteable
        {
            get
            {
                if (mMessageSource == null)
                    return false;

                // True only when the source implements IExecutor and that executor accepts this
                // particular message.
                return (mMessageSource is IExecutor) && (mMessageSource as IExecutor).IsMessageExecuteable(this);
            }
        }

        public Dictionary<String, String> ParsedMessageDetails
        {
            get 
            {
                // Parses on first access and caches the result; if Parse returns null, nothing is
                // cached and Parse runs again on the next access.
                if (mParsedMessageDetails == null)
                    return mParsedMessageDetails = mMessageSource.Parse(mMessage);
                else
                    return mParsedMessageDetails;
            }
        }

        public Color BackColor
        {
            get { return mMessageSource.BackColor; }
        }

        public Color ForeColor
        {
            get { return mMessageSource.ForeColor; }
        }


        #region All <STRING>-related stuff to use or short
        /// <summary>
        /// Control characters with codes 1 to 5: start and separator mark fields in ToString, the
        /// two replacement characters take their place inside text, and the helper stands in for
        /// line breaks.
        /// </summary>
        public static char SEPARATORCHAR
        {
            //Char 0002
            get { return Convert.ToChar(2); }
        }

        public static char STARTCHAR
        {
            //Char 0001
            get { return Convert.ToChar(1); }
        }

        public static char STARTREPLACEMENTCHAR
        {
            //Char 0003
            get { return Convert.ToChar(3); }
        }

        public static char SEPARATORREPLACEMENTCHAR
        {
            //Char 0004
            get { return Convert.ToChar(4); }
        }

        public static char TEMPHELPERCHAR
        {
            get { return Convert.ToChar(5); }
        }

        /// <summary>
        /// Positions of the fields after splitting on SEPARATORCHAR, in the order ToString writes
        /// them.
        /// </summary>
        private enum ArrayIndex : int
        {
            TimeStamp = 0,
            SourceID = 1,
            ThreadName = 2,
            ThreadId = 3,
            Message = 4,
            Info = 5
        }
        #endregion

        /// <summary>
        /// BuildMessageFromString parses with this same string, so changing it breaks reading lines
        /// written with the old format.
        /// </summary>
        public static string DATETIMEFORMATSTRING
        {
            get { return "dd.MM.yyyy HH:mm:ss:fff"; }
        }

        public MessageExplorerMessage(DateTime tStamp, ISource source, String msg, String nfo)
        {
            // Records the thread that constructs the message, which for AbstractSource.Add is the
            // thread calling Add.
            mThreadName = Thread.CurrentThread.Name;
            mThreadId = Thread.CurrentThread.ManagedThreadId;

            Init(tStamp, source, msg, nfo);

        }

        private MessageExplorerMessage(DateTime tStamp, ISource source, String msg, String nfo, string threadName, string threadId)
        {
            mThreadName = threadName;
            // An id that does not parse, such as "abc", leaves mThreadId at 0, because TryParse
            // sets the out value to 0 on failure.
            Int32.TryParse(threadId, out mThreadId);

            Init(tStamp, source, msg, nfo);
        }

        private void Init(DateTime tStamp, ISource source, String msg, String nfo)
        {
            mTimeStamp = tStamp; 
            mMessageSource = source;

            // Null message and info become empty strings, so ToString and the properties never
            // return null for them.
            if (msg == null)
                msg = String.Empty;

            mMessage = ReplaceChars(msg);

            if (nfo == null)
                nfo = String.Empty;

            mInfo = ReplaceChars(nfo);
        }


        /// <summary>
        /// Used only to log lines that BuildMessageFromString cannot read.
        /// </summary>
        internal static readonly log4net.ILog ilogException = log4net.LogManager.GetLogger("Logger.Exception");
        /// <summary>
        /// Swaps start and separator characters for their replacements and turns every line break
        /// into Environment.NewLine; with a CRLF newline, "a\r\nb\nc\rd" becomes
        /// "a\r\nb\r\nc\r\nd". Any code-5 character already in the input also becomes a newline. A
        /// second pass changes nothing.
        /// </summary>
        private static string ReplaceChars(string s)
        {
            s = s.Replace(STARTCHAR, STARTREPLACEMENTCHAR);
            s = s.Replace(SEPARATORCHAR, SEPARATORREPLACEMENTCHAR);

            //Ugly, but ok:
            s = s.Replace(Environment.NewLine, TEMPHELPERCHAR.ToString());
            s = s.Replace("\r", Environment.NewLine);
            s = s.Replace(Environment.NewLine, TEMPHELPERCHAR.ToString());
            s = s.Replace("\n", Environment.NewLine);
            s = s.Replace(TEMPHELPERCHAR.ToString(), Environment.NewLine);

            return s;
        }

        public override string ToString()
        {
            // Init has already replaced start and separator characters in message and info, which
            // keeps the field boundaries that BuildMessageFromString splits on.
            return STARTCHAR +
                    mTimeStamp.ToString(DATETIMEFORMATSTRING)  +
                    SEPARATORCHAR +
                    SourceID +
                    SEPARATORCHAR +
                    mThreadName +
                    SEPARATORCHAR +
                    mThreadId +
                    SEPARATORCHAR +
                    mMessage +
                    SEPARATORCHAR +
                    mInfo;
        }

        public bool Execute()
        {
            // Sources that cannot execute give false without running anything.
            if (!(mMessageSource is IExecutor))
                return false;

            return (mMessageSource as IExecutor).Execute(this); 
        }


        public static MessageExplorerMessage BuildMessageFromString(String msg, List<ISource> availableSources) 
        {
            try
            {
                string[] arr = msg.Split(Convert.ToChar(SEPARATORCHAR));

                #region --- Variable definitions for better readability ---
                // Drops everything up to and including STARTCHAR; if the field has no STARTCHAR,
                // IndexOf gives -1, the substring starts at 0 and the whole field is parsed.
                DateTime time = DateTime.ParseExact(arr[(int)ArrayIndex.TimeStamp].Substring(arr[(int)ArrayIndex.TimeStamp].IndexOf(STARTCHAR) + 1),
                    DATETIMEFORMATSTRING, null);


                // Field 2 holds the thread name written by ToString.
                String processName = arr[(int)ArrayIndex.ThreadName];
                String threadID = arr[(int)ArrayIndex.ThreadId];
                String sourceId = arr[(int)ArrayIndex.SourceID];

                String message = ReplaceChars(arr[(int)ArrayIndex.Message]);
                // Fields after index 5 are ignored; fewer than six fields throw
                // IndexOutOfRangeException, which is caught below.
                String info = arr[(int)ArrayIndex.Info];
                #endregion
                #region --- Getting the source ---

                ISource source = null;

                // The loop does not stop at the first match, so with duplicate IDs the last source
                // in the list is used; a null list or no match yields an UnknownSource built from
                // the ID.
                if (availableSources != null)
                    foreach(ISource src in availableSources)
                        if (src.ID == sourceId)
                            source = src;

                if (source == null)
                    source = new UnknownSource(sourceId);
                #endregion

                return new MessageExplorerMessage(time, source, message, info, processName, threadID);
            }
            catch (Exception e)
            {
                // Any failure, such as a null line, a bad timestamp or missing fields, is logged
                // at Info level when enabled, and the method returns null.
                if (ilogException.IsInfoEnabled)
                {
                    ilogException.Info("MessageExplorerMessage.BuildMessageFromString", e);
                }
            }

            return null;
        }
    }
}
