using System.Collections.Generic;
using System.Diagnostics;
using System;
using System.Windows.Forms;

using Welrelia.Core.Common.Logging;

using DRAVOLIO.XTrace.Rendering;

using log4net;
using log4net.Repository.Hierarchy;

namespace Welrelia.Core.Common
{
    public class AssertsToLog4NetListener : System.Diagnostics.TraceListener
    {
        private static readonly ILog ilogAssert = LogManager.GetLogger("Logger.Assert");

        /// <summary>
        /// List of trace listeners that we send assert to in case we are debugging...
        /// </summary>
        private List<System.Diagnostics.TraceListener> mTraceListeners = new List<TraceListener>();

        /// <summary>
        /// Public constructor only taking the list of event listener as arguments
        /// </summary>
        /// <param name="traceListenerCollection"></param>
        public AssertsToLog4NetListener(TraceListenerCollection traceListenerCollection)
        {
            foreach (var traceListener in traceListenerCollection)
            {
                mTraceListeners.Add(traceListener as TraceListener);
            }
        }

        /// <summary>
        /// Override of base Fail
        /// </summary>
        /// <param name="message"></param>
        public override void Fail(string message)
        {
            Fail(message, "");
        }

        /// <summary>
        /// Override of base Fail
        /// </summary>
        /// <param name="message"></param>
        /// <param name="detailedMessage"></param>
        public override void Fail(string message, string detailedMessage)
        {
            var eventArgs = new AssertEventArgs(message, detailedMessage, Environment.StackTrace);

            if (AssertEvent != null)
            {
                AssertEvent(this, eventArgs);
            }

            if (Debugger.IsAttached || (eventArgs.AlarmMailSent && eventArgs.WaitForUserToAttach))
            {
                // if debugger is attached we are executed in the debugger  so let assert do its usual thing.
                foreach (var traceListener in mTraceListeners)
                {
                    traceListener.Fail(message, detailedMessage);
                }
            }
            else
            {
                ProcessIncomingAssert(message, detailedMessage);
            }
        }

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
        }

        private void ProcessIncomingAssert(string message, string detailedMessage)
        {
                string eventLogMessage  =   "Message:" + Environment.NewLine +
                (string.IsNullOrEmpty(message) ? "n/a" : message) +
                Environment.NewLine + Environment.NewLine;

                eventLogMessage +=          "Detailed message:" + Environment.NewLine +
                (string.IsNullOrEmpty(detailedMessage) ? "n/a" : detailedMessage) +
                Environment.NewLine + Environment.NewLine;

                eventLogMessage +=          "Call stack:" + Environment.NewLine + Environment.StackTrace;

                if (ilogAssert.IsInfoEnabled)
                {
                    ilogAssert.Info(eventLogMessage);
                }

                Environment.Exit(1);
        }

        public delegate void AssertDelegate(object sender, AssertEventArgs e);
        public static event AssertDelegate AssertEvent;
    }
}
