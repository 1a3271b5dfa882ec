/*
 * A trace listener that ignores plain Write and WriteLine output. On a two-argument Fail it runs
 * the base failure handling and then forwards the message and detail to the AssertSource
 * singleton.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using Welrelia.Core.Common.MessageExplorerBase.AbstractClasses;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public class AssertTraceListener : TraceListener
    {
        private AssertSource mSource = AssertSource.SingletonInstance;

        
        public AssertTraceListener()
        {
        }

        public override void Write(String message)
        {
            //Queue for nothing
        }

        public override void WriteLine(String message)
        {
            //Queue for nothing
        }

        public override void Fail(String message)
        {
            // The base single-argument Fail calls the two-argument overload below with a null
            // detail.
            base.Fail(message);
        }

        public override void Fail(String message, String detailMessage)
        {
            //Queue it
            ThreadData td = ThreadData.GetData(Thread.CurrentThread);
            // The "x" entry in the current thread's ThreadData acts as a marker: a Fail reached
            // again on the same thread while this one is still running returns at once instead of
            // recursing.
            if (!td.DataDictionary.ContainsKey("x"))
            {
                td.DataDictionary.Add("x", new object());
            }
            else
                return;

            base.Fail(message, detailMessage);

            // A null message becomes empty here; a null detail is passed on as it is and becomes
            // empty in the message's Init.
            if (message == null)
                message = String.Empty;
       
            mSource.Add(message, detailMessage);

            // Removing the marker lets the next separate Fail on this thread through.
            td.DataDictionary.Remove("x");
        }

    }
}
