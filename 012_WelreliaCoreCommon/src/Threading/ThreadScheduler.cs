/*
 * Serializes work across threads through one process-wide Mutex held by this singleton:
 * RunExclusive waits for the mutex and records the caller as the running thread, EndExclusive
 * clears that record and releases it, and Reset forces a release. Whether a thread holds the lock
 * is tracked per thread by a ThreadSchedule stored under "WelreliaScheduler" in its ThreadData
 * dictionary, while mRunningThread and mRunninThreadId describe the current owner for logging.
 * RunExclusive and EndExclusive must pair on the same thread, since a Mutex can only be released
 * by its owner. Threads in a single-threaded apartment are never blocked. Events go to the log4net
 * logger "Logger.TASK".
 */
using System;
using System.Threading;
using Welrelia.Core.Common.Logging;

using log4net;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// Singleton class takes care that thread run exclusive  or enforced sequentially.
    /// 
    /// All Singleton instances may use the thread scheduler.
    /// </summary>
    public class ThreadScheduler : ILogObject
    {
        /// <summary>
        /// Created in the static constructor, so Instance is set before any code can read it.
        /// </summary>
        private static ThreadScheduler mInstance;
        /// <summary>
        /// Unnamed and initially unowned. A Mutex lets its owning thread acquire it again without
        /// blocking but counts each acquisition, and each WaitOne needs its own ReleaseMutex.
        /// </summary>
        private System.Threading.Mutex mMutex = new Mutex ();
        private ThreadData mRunningThread;
        /// <summary>
        /// Owner description built by RunExclusive: optional info followed by "==", then the
        /// managed thread id, ":", the thread name and the stack trace. For example, info "Load" on
        /// thread 7 named "Worker" gives "Load==7:Worker" followed by the trace.
        /// </summary>
        private string mRunninThreadId;
        private static bool mEnableDiagnosis = true;
        /// <summary>
        /// Cleared by DiagnoseUnlock; RunExclusive compares it with the new owner and logs a
        /// warning when they differ.
        /// </summary>
        private ThreadData mDiagThread;
        internal readonly static ILog ilog;

        private ThreadScheduler()
        {
        }

        public static ThreadScheduler Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Returns the native thread id, which is a different number from the ManagedThreadId used
        /// in the texts built here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// Reference to thread data of running thread
        /// </summary>
        public ThreadData RunningThread
        {
            get { return mRunningThread; }
        }

        /// <summary>
        /// Releases resource ownership
        /// </summary>
        public void EndExclusive()
        {
            EndExclusive (false);
        }

        /// <summary>
        /// Releases resource ownership
        /// </summary>
        /// <param name="holdingResources">
        /// if true: check monitor objects; ensure that all resources were released
        /// if false: ignore monitor objects
        /// </param>
        public void EndExclusive(bool holdingResources)
        {
            // Only a thread whose own schedule flag says it holds the lock goes on to release; any
            // other caller just writes a debug entry and the mutex is left alone.
            if (ScheduleInfo.IsRunning)
            {
                ThreadData threadData =
                    ThreadData.GetData (Thread.CurrentThread);
                // A mismatch between this thread and the recorded owner is logged with a stack
                // trace, but the release still goes ahead.
                if (mRunningThread != threadData)
                {
                    if (ilog.IsInfoEnabled) ilog.Info (new Render ("ThreadSchedulerLog",
                        new ThreadSchedulerLog("Unexpected EndExclusive:\r\n" + threadData.Thread.Name + "#" + threadData.ThreadId,
                        true)));
                }
                else if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(log4net.Core.Level.Trace, 
                        new Render("ThreadSchedulerLog",
                        new ThreadSchedulerLog("Regular EndExclusive:\r\n" + threadData.Thread.Name + "#" + threadData.ThreadId, false)), 
                        null);
                }
                // Owner state is cleared before the release, so a thread that acquires the mutex
                // right afterwards finds no previous owner and does not log the "still assumed to
                // be running" warning.
                mRunningThread = null;
                mRunninThreadId = null;
                ScheduleInfo.IsRunning = false;
                try
                {
                    // ReleaseMutex throws if this thread does not own the mutex; the exception is
                    // logged as a warning and not rethrown.
                    mMutex.ReleaseMutex();
                }
                catch (Exception exi)
                {
                    ilog.Warn(new Render("ThreadSchedulerLog", new ThreadSchedulerLog("Exception", false)), exi);
                }
                if (!holdingResources)
                {
                    CheckThread();
                }
            }
            else
            {
                if (ilog.IsDebugEnabled)
                    ilog.Debug(
                        new Render("ScheduleLog",
                        new ThreadSchedulerLog("ScheduleInfo.IsRunning==false", true)));
            }

        }

        /// <summary>
        /// Acquire resource ownership
        /// </summary>
        public void RunExclusive()
        {
            RunExclusive("");
        }

        public void DiagnoseLock()
        {
            ThreadData threadData = ThreadData.GetData(Thread.CurrentThread);
        }
        public void DiagnoseUnlock()
        {
            mDiagThread = null;
        }

        /// <summary>
        /// Acquire resource ownership
        /// </summary>
        public void RunExclusive(string threadInfo)
        {
            // STA threads never wait and never set their schedule flag, so a later EndExclusive on
            // such a thread only writes a debug entry.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                try
                {
                    // Blocks with no timeout until the mutex is free.
                    mMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    // mutex ownership is acquired despite abandonment
                }
                // A non-null previous owner here means its record was never cleared, for example
                // when its thread ended while holding the mutex and ownership passed on through
                // abandonment.
                ThreadData lastData=mRunningThread;
                mRunningThread = ThreadData;
                if (lastData != null)
                {
                    if (ilog.IsInfoEnabled) ilog.Info(new Render("ThreadSchedulerLog", 
                        new ThreadSchedulerLog("RunExclusive WARNING", lastData.Thread.Name + "#" + lastData.ThreadId + "\r\nis still assumed to be running")));
                }
                else if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(log4net.Core.Level.Trace, 
                        new Render("ThreadSchedulerLog", 
                        new ThreadSchedulerLog ("RunExclusive\r\n", false)), 
                        null);
                }
                // One trace is captured and used both in the owner description and in the wait
                // stack trace buffer.
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace (true);
                if (threadInfo.Length>0)
                {
                    mRunninThreadId = threadInfo + "==";
                }
                else
                {
                    mRunninThreadId = "";
                }
                mRunninThreadId = mRunninThreadId + System.Threading.Thread.CurrentThread.ManagedThreadId + ":" + System.Threading.Thread.CurrentThread.Name + stackTrace;
                ThreadData.AddItemToWaitStackTraceBuffer(stackTrace);
                // The flag is set only after the mutex is held, which is what EndExclusive, Sleep
                // and Reset check on this thread.
                ScheduleInfo.IsRunning = true;
                if (mEnableDiagnosis && mDiagThread!=null && mDiagThread!=mRunningThread)
                {
                    if (ilog.IsInfoEnabled) ilog.Info(new Render("ThreadSchedulerLog", new ThreadSchedulerLog ("WARNING\r\n", mDiagThread.Thread.Name + "#" + mDiagThread.ThreadId + "\r\nstill running ...")));
                }
            }
            else
            {
                ThreadData threadData = ThreadData;
                if (ilog.IsInfoEnabled) ilog.Info(new Render("ThreadSchedulerLog", new ThreadSchedulerLog ("WARNING\r\n", "RunExclusive called by STA-Thread")));
            }
        }

        /// <summary>
        /// The flag is read before EndExclusive clears it, so the later check knows whether to
        /// reacquire. A thread holding the lock that calls Sleep(100) releases it, sleeps 100 ms so
        /// other threads can run, then waits for the mutex again through RunExclusive with no info
        /// text; a thread not holding it just sleeps.
        /// </summary>
        public void Sleep(int delay)
        {
            bool isRunning = ScheduleInfo.IsRunning;
            // release WaitHandle (if any is owned)
            if (ScheduleInfo.IsRunning)
            {
                EndExclusive();
            }
            Thread.Sleep(delay);
            // reacquire WaitHandle (if required)
            if (isRunning)
            {
                RunExclusive();
            }
        }

        /// <summary>
        /// Reads the current thread's monitor object count only while ApplicationInfo exists and
        /// the application is not in its Shutdown state.
        /// </summary>
        private void CheckThread()
        {
            ThreadData threadData = ThreadData;

            if ((ApplicationInfo.Instance != null) 
                && (ApplicationInfo.Instance.CurrentApplicationState!=ApplicationInfo.ApplicationState.Shutdown))
            {
                int monitorObjectCount = threadData.MonitorObjectStack.Count;
            }
        }

        /// <summary>
        /// Takes one of three paths: another thread is recorded as owner, this thread holds the
        /// lock and goes through EndExclusive, or no lock is flagged and the mutex is released
        /// directly. Any exception, including a failed ReleaseMutex from a thread that does not own
        /// the mutex, is logged as a warning and never leaves this method.
        /// </summary>
        public void Reset()
        {
            try
            {

                ThreadData threadData =
                    ThreadData.GetData(Thread.CurrentThread);
                if ((mRunningThread != threadData) && (mRunningThread != null))
                {
                    if (ilog.IsInfoEnabled) ilog.Info(new Render("ThreadSchedulerLog", new ThreadSchedulerLog("Unexpected Reset:\r\n" + threadData.Thread.Name + "#" + threadData.ThreadId, true)));
                    // Only this thread's flag is cleared here; the other thread's record in
                    // mRunningThread stays in place.
                    ScheduleInfo.IsRunning = false;
                    mMutex.ReleaseMutex();
                }
                else
                {
                    if (ScheduleInfo.IsRunning)
                    {
                        if (ilog.IsDebugEnabled) ilog.Debug(new Render("ThreadSchedulerLog", new ThreadSchedulerLog("Regular Reset:\r\n" + threadData.Thread.Name + "#" + threadData.ThreadId, true)));
                        try
                        {
                            EndExclusive();
                        }
                        catch (Exception ex)
                        {
                            // If EndExclusive fails, the owner record and flag are cleared by hand
                            // before trying the release once more.
                            ilog.Warn(new Render("ThreadSchedulerLog", new ThreadSchedulerLog("Exception when redirecting Reset to EndExclusive", false)), ex);
                            mRunningThread = null;
                            ScheduleInfo.IsRunning = false;
                            mMutex.ReleaseMutex();
                        }
                    }
                    else
                    {
                        // Releases even though the flag is not set; this succeeds only when the
                        // thread owns the mutex, otherwise the outer handler logs the exception.
                        mRunningThread = null;
                        ScheduleInfo.IsRunning = false;
                        mMutex.ReleaseMutex();
                    }
                }
            }
            catch (Exception ex)
            {
                ilog.Warn(new Render("ThreadSchedulerLog", new ThreadSchedulerLog("Exception", false)), ex);
            }
        }

        /// <summary>
        /// Creates the per-thread entry on first read, so even a check such as the one in
        /// EndExclusive makes IsControlled true for that thread from then on.
        /// </summary>
        private ThreadSchedule ScheduleInfo
        {
            get
            {
                if (!ThreadData.DataDictionary.ContainsKey("WelreliaScheduler"))
                {
                    ThreadData.DataDictionary.Add("WelreliaScheduler", new ThreadSchedule());
                }
                ThreadSchedule schedule = (ThreadSchedule)ThreadData.DataDictionary["WelreliaScheduler"];
                return schedule;
            }
        }

        /// <summary>
        /// Looks up the calling thread's data on every access rather than caching it.
        /// </summary>
        private ThreadData ThreadData
        {
            get
            {
                return ThreadData.GetData(Thread.CurrentThread);
            }
        }

        /// <summary>
        /// False for STA threads; for others true once the thread has used ScheduleInfo, whether or
        /// not it holds the lock at this moment.
        /// </summary>
        public bool IsControlled
        {
            get
            {
                if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
                {
                    return false;
                }
                else
                {
                    return ThreadData.DataDictionary.ContainsKey("WelreliaScheduler");
                }
            }
        }

        #region ILogObject Members

        /// <summary>
        /// Built from the thread that asks for it, not from the thread that holds the lock.
        /// </summary>
        public string Id
        {
            get
            {
                return "THREAD.Scheduler." + 
                    System.Threading.Thread.CurrentThread.ManagedThreadId + 
                    ":" + 
                    System.Threading.Thread.CurrentThread.Name;
            }
        }

        public string State
        {
            get { return ""; }
        }

        /// <summary>
        /// Empty before the first RunExclusive and again after EndExclusive clears the owner
        /// description.
        /// </summary>
        public string Render
        {
            get
            {
                if (mRunninThreadId != null)
                {
                    return mRunninThreadId;
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion

        [CLSCompliant(false)]
        public class ThreadSchedulerRenderer : IStructRenderer
        {
            public void EmitElement(IStructRendererContext ctx)
            {
                if (ctx.FieldValue is ThreadScheduler)
                {
                    ThreadScheduler item=(ThreadScheduler)ctx.FieldValue;
                    ctx.EmitParameter("mRunninThreadId", item.mRunninThreadId);
                    // Emits the thread doing the rendering, which need not be the owner described
                    // by mRunninThreadId.
                    ctx.EmitParameter("CurrentThread", Thread.CurrentThread);
                }
                else
                {
                    ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a ThreadScheduler >>>");
                }
            }
        }

        /// <summary>
        /// Runs once, before first use of the type: creates the singleton, obtains the logger and
        /// registers the nested renderer for ThreadScheduler values.
        /// </summary>
        static ThreadScheduler()
        {
            mInstance = new ThreadScheduler();
            ilog = LogManager.GetLogger ("Logger.TASK");
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(ThreadScheduler), typeof(ThreadScheduler.ThreadSchedulerRenderer));
        }
    }
}
