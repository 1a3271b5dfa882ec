/*
 * Defines two helpers for ThreadScheduler. ThreadSchedule is a per-thread flag object that the
 * scheduler stores in each thread's data dictionary to record whether that thread currently holds
 * the exclusive lock. ThreadSchedulerLog is a log entry that carries a status text and an optional
 * detail text, which is a captured stack trace, an exception's text or a caller-supplied string.
 * Its static constructor registers the nested renderer with the rendering RenderManager, so
 * registration happens once, before the first entry is built. The ILogObject members return empty
 * strings where the fields are null.
 */
using System;
using System.Diagnostics;

using Welrelia.Core.Common.Logging;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// Auxilliary class for diagnostics stores in ThreadData.DataDictionary
    /// </summary>
    internal class ThreadSchedule
    {
        /// <summary>
        /// Starts false, so a newly created schedule means the thread does not hold the lock.
        /// </summary>
        private bool mRunning;
        public ThreadSchedule ()
        {
        }

        public bool IsRunning { get { return mRunning; } set { mRunning = value; } }

    }

    /// <summary>
    /// RenderLog class for ThreadScheduler component
    /// </summary>
    internal class ThreadSchedulerLog : ILogObject
    {
        private string mStatus;
        private string mRender;

        static ThreadSchedulerLog()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(ThreadSchedulerLog), typeof(ThreadSchedulerLog.ThreadSchedulerLogRenderer));
        }

        public ThreadSchedulerLog(string status, bool stacktrace)
        {
            mStatus = status;
            if (stacktrace)
            {
                // Captures file and line information where available; the trace includes this
                // constructor's own frame.
                mRender = (new StackTrace(true)).ToString();
            }
            else
            {
                mRender = null;
            }
        }
        public ThreadSchedulerLog(string status, string render)
        {
            mStatus = status;
            mRender = render;
        }

        public ThreadSchedulerLog(string status, Exception ex)
        {
            mStatus = status;
            // ex must not be null; its ToString text includes the message and the stack trace.
            mRender = ex.ToString ();
        }

        #region ILogObject Members

        public string Id
        {
            get
            {
                return "ThreadSchedulerLog";
            }
        }

        public string State
        {
            get
            {
                if (mStatus != null)
                {
                    return mStatus;
                }
                else
                {
                    return "";
                }
            }
        }

        public string Render
        {
            get
            {
                if (mRender != null)
                {
                    return mRender;
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion

        public class ThreadSchedulerLogRenderer : DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer
        {
            public void EmitElement(DRAVOLIO.XTrace.Rendering.Core.IStructRendererContext ctx)
            {
                if (ctx.FieldValue is ThreadSchedulerLog)
                {
                    ThreadSchedulerLog item=(ThreadSchedulerLog)ctx.FieldValue;
                    // The renderer reads the raw fields, so null values reach the output here,
                    // unlike State and Render, which substitute "".
                    ctx.EmitParameter("mStatus", item.mStatus);
                    ctx.EmitParameter("mRender", item.mRender);
                }
                else
                {
                    ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a ThreadSchedulerLog >>>");
                }
            }
        }
    }
}
