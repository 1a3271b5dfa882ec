using System;
using System.IO;
using System.Text;
using System.Threading;
using log4net.Core;

namespace Welrelia.Core.Common.Logging
{
    /// <remarks>
    /// <para>
    /// A logging layout for use with log4net and a log analyzer.
    /// </para>
    /// <para>
    /// Each event is written as one line of fields separated by "::":
    /// [timestamp ticks]::[log count]::SRC=[location]::[thread id#thread name]::[level]::[message text]::[exception][crlf]
    /// The location field is only written when <see cref="ShowLocation"/> is set.
    /// Line breaks inside the record are replaced by __NL__ and __CR__.
    /// </para>
    /// </remarks>
    public class WelreliaLogLayoutLogAnalyzer : WelreliaLayoutSkeleton
    {
        #region Override abstract methods

        private bool mShowLocation = true;

        #region Public Instance Properties
        
   
        /// <summary>
        /// Property <see langword="true"/> means show location information:
        /// source file and function where the log message was initiated.
        /// </summary>
        public bool ShowLocation
        {
            get { return mShowLocation; }
            set { mShowLocation = value; }
        }

        #endregion

        public override void ActivateOptions ()
		{
		}
        #endregion

    private void AppendField(StringBuilder builder, string fieldname)
    {
        builder.Append("::");
        if (fieldname != null && fieldname.Length > 0)
        {
            builder.Append(fieldname);
        }
    }

    private void AppendField(StringBuilder builder)
    {
        AppendField(builder, null);
    }

    internal class LogCounter
    {
        private static long mCounter = 0;
        private static object mWait = new object();

        static public long Counter
        {
            get
            {
                long counter = 0;
                Monitor.Enter(mWait);
                counter = mCounter++;
                Monitor.Exit(mWait);

                return counter;
            }
        }
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="writer">The TextWriter to write the formatted event to</param>
    /// <param name="WelreliaLoggingEvent">the event to format</param>
    /// <remarks>
    /// <para>Format the <see cref="LoggingEvent"/> and write it to the <see cref="TextWriter"/>.</para>
    /// </remarks>
    internal override void Format(TextWriter writer, WelreliaLoggingEvent WelreliaLoggingEvent)
    {
        if (WelreliaLoggingEvent == null)
        { 
            throw new ArgumentNullException("WelreliaLoggingEvent");
        }

        StringBuilder strb = new StringBuilder();
        strb.Append(WelreliaLoggingEvent.TimeStamp.Ticks);
        AppendField(strb);
        strb.Append(LogCounter.Counter);
        if (ShowLocation)
        {
            AppendField(strb, "SRC=");
            string loc = WelreliaLoggingEvent.LocationInformation.FullInfo;
            int pos = loc.LastIndexOf("\\");
            string res = loc.Remove(0, pos + 1).Replace(")", "");
            strb.Append(res);
        }
        // UI wants Thread ID as decimal int
        AppendField(strb);
        strb.Append(Thread.CurrentThread.ManagedThreadId.ToString("D"));
        strb.Append("#");
        strb.Append(WelreliaLoggingEvent.ThreadName);
        AppendField(strb);
        strb.Append(WelreliaLoggingEvent.Level.Name);
        AppendField(strb);
        strb.Append(WelreliaLoggingEvent.RenderedMessage);

        string strException = WelreliaLoggingEvent.GetExceptionString();

        AppendField(strb);
        if (strException != null && strException.Length > 0)
        {
            strb.Append(strException);
        }

        // replace crlf and cr in loggings commennt
        // not sure to much overhead 
        strb.Replace("\n", "__NL__");
        strb.Replace("\r", "__CR__");

        strb.AppendLine("");

        writer.Write(strb.ToString());
    }
    #region Override implementation of LayoutSkeleton
    /// <summary>
    /// If true exceptions in <see cref="LoggingEvent.MessageObject" /> are ignored. 
    /// </summary>
    /// <remarks>
    /// <para>
    /// Returns <c>false</c> because the Layout formats the exception.
    /// </para>
    /// </remarks>
    override public bool IgnoresException
    {
        get { return false; }
    }
    #endregion
    }
}
