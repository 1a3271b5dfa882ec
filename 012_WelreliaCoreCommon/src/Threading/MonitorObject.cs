/*
 * Wraps System.Threading.Monitor on a resource object and adds owner tracking, reentrant lock
 * counting, success and failure counters and optional Trace logging. SupervisedEnter first tries
 * the lock without waiting, then retries in one-second waits. While retrying it can notice that
 * the owning thread has died, write a dump file and reset the monitor so waiters can go on. Exit
 * undoes the counting and clears the owner once the count reaches zero. The static mSyncObject
 * guards the bookkeeping of every instance, and each change of owner is mirrored onto the
 * per-thread MonitorObjectStack in ThreadData.
 */
using System;
using System.Text;
using System.Diagnostics;

using System.Threading;

using System.Collections.Generic;

using System.IO;

using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

using Welrelia.Core.Common;
using Welrelia.Core.Common.Logging;

namespace Welrelia.Core.Common.Threading
{
    public class MonitorObject
    {
        /// <summary>
        /// This is the object actually handed to Monitor. It is replaced by a fresh object when a
        /// dead owner is reset, so a lock taken directly on an earlier Resource value is not the
        /// one SupervisedEnter waits on.
        /// </summary>
        private object      mResource;                      // encapsulated resource
        private Thread      mOwningThread;                  // current owning thread
        private string      mOwningThreadId;                // name of current owning thread
        /// <summary>
        /// Counts nested entries by the owning thread, because Monitor is reentrant. The owner is
        /// cleared only when Exit brings this back to zero.
        /// </summary>
        private long        mLockCount;                     // lock count of current owning thread
        private long        mSuccessCounter;                // number of succeeded Enter() operations
        private long        mFailCounter;                   // number of failed Enter() operations
        private string      mName;                          // name of object
        private long        mMonitorId;                     // unique monitor id
        private MonitorInfo.MonitorState    mState;             // current MonitorState

        /// <summary>
        /// Shared by all instances and advanced with Interlocked.Increment, so monitors get ids 1,
        /// 2, 3 and so on in creation order, even when built on different threads.
        /// </summary>
        private static long         mObjCounter;            // object counter
        /// <summary>
        /// One lock shared by every MonitorObject. It serialises owner, count and counter updates
        /// and the log calls, not access to the resource itself.
        /// </summary>
        private static object       mSyncObject;            // object for synchronization
        private StackTrace          mCreationStackTrace;    // construction stack trace

        /// <summary>
        /// Setup the xTrace renderers for this class.
        /// </summary>
        static MonitorObject()
        {
            mObjCounter = 0;
            mSyncObject = new object();
            // Registering these renderers lets the trace library print a MonitorObject or a Thread
            // field by field instead of by ToString.
            RenderManager.GetInstance().AddRenderer(typeof(MonitorObject), typeof(MonitorObjectRenderer));
            RenderManager.GetInstance().AddRenderer(typeof(Thread), typeof(ThreadRenderer));
        }

        /// <summary>
        /// Renderer class construction
        /// </summary>
        [CLSCompliant(false)]
        public class MonitorObjectRenderer : IStructRenderer
        {
            public void EmitElement(IStructRendererContext ctx)
            {
                // Any other value produces an error entry naming its assembly-qualified type
                // instead of throwing.
                if (ctx.FieldValue is MonitorObject)
                {
                    MonitorObject mo = (MonitorObject)ctx.FieldValue;
                    ctx.EmitParameter("MonitorId", mo.MonitorId);
                    ctx.EmitParameter("Name", mo.Name);
                    ctx.EmitParameter("LockCount", mo.LockCount);
                    ctx.EmitParameter("SuccessCounter", mo.SuccessCounter);
                    ctx.EmitParameter("FailCounter", mo.FailCounter);
                    ctx.EmitParameter("OwningThread", mo.OwningThread);
                    ctx.EmitParameter("Resource", mo.Resource);
                }
                else
                {
                    ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a MonitorObject >>>");
                }
            }
        }

        /// <summary>
        /// Renderer class construction
        /// </summary>
        [CLSCompliant(false)]
        public class ThreadRenderer : IStructRenderer
        {
            public void EmitElement(IStructRendererContext ctx)
            {
                if (ctx.FieldValue is Thread)
                {
                    Thread thread = (Thread)ctx.FieldValue;
                    ctx.EmitParameter("Name", thread.Name);
                    ctx.EmitParameter("ManagedThreadId", thread.ManagedThreadId);
                    ctx.EmitParameter("ThreadState", thread.ThreadState);
                }
                else
                {
                    ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a Thread >>>");
                }
            }
        }

        /// <summary>
        /// Object to be monitored (resource)
        /// </summary>
        public object Resource
        {
            get { return mResource; }
        }

        /// <summary>
        /// Current owning thread.
        /// </summary>
        public Thread OwningThread
        {
            get { return mOwningThread; }

            private set 
            {
                // Assigning null means release. The top entry of the previous owner's
                // MonitorObjectStack is popped before the field is cleared.
                if (value == null && mOwningThread != null)     // remarks: null value indicates releasing of monitor
                {
                    ThreadData.GetData(mOwningThread).MonitorObjectStack.Pop();
                }

                // A reentrant enter by the same thread assigns the same value, so nothing is
                // pushed again. Only a real change of owner pushes this monitor onto the new
                // owner's stack, once.
                if (mOwningThread != value)
                {
                    mOwningThread = value;

                    // save monitor to thread private storage
                    if (mOwningThread != null)
                    {
                        ThreadData.GetData(mOwningThread).MonitorObjectStack.Push(this);

                        mOwningThreadId = mOwningThread.Name;
                        // Unnamed threads fall back to their managed id, for example "ID=12".
                        if (mOwningThreadId == null)
                        {
                            mOwningThreadId = "ID=" + mOwningThread.ManagedThreadId.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// String Id of current owning thread.
        /// </summary>
        public string OwningThreadId
        {
            get { return mOwningThreadId; }
        }

        /// <summary>
        /// Lock count of current owning thread
        /// </summary>
        private long LockCount
        {
            get { return mLockCount; }
            set { mLockCount = value; }
        }

        /// <summary>
        /// Counter of successful Enter() counter.
        /// </summary>
        public long SuccessCounter
        {
            get { return mSuccessCounter; }
            set { mSuccessCounter = value; }
        }

        /// <summary>
        /// Counter of failed Enter() counter attempts.
        /// </summary>
        public long FailCounter
        {
            get { return mFailCounter; }
            private set { mFailCounter = value; }
        }
        
        /// <summary>
        /// Name of object
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// Unique Id of object
        /// </summary>
        public long MonitorId
        {
            get { return mMonitorId; }
        }

        /// <summary>
        /// Get construction stack trace.
        /// </summary>
        public StackTrace CreationStackTrace
        {
            get { return mCreationStackTrace; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MonitorObject()
        {
            // The trace is taken with file information so DumpThreadAbortInfo can print where the
            // monitor was created. By default the resource is a private new object that no other
            // code can lock.
            mCreationStackTrace = new StackTrace(true);

            mResource       = new object();
            LockCount       = 0;
            mOwningThread   = null;
            // Each instance gets the next value of the shared counter.
            mMonitorId      = Interlocked.Increment(ref mObjCounter);
            mName           = "<MonitorObject>";
        }

        public MonitorObject(object obj) : this()
        {
            // This replaces the trace already captured by the chained parameterless constructor.
            mCreationStackTrace = new StackTrace(true);

            // The given object becomes the lock target and is what Resource returns.
            mResource = obj;
        }

        public MonitorObject(string name)
            : this()
        {
            mName = name;
        }

        public MonitorObject(string name, object obj)
            : this(obj)
        {
            mName = name;
        }

        private void Enter()
        {
            SupervisedEnter();
        }

        private void Enter(string str)
        {
            SupervisedEnter(str);
        }

        public void SupervisedEnter()
        {
            // The cast picks the string overload, so a plain call logs no extra text.
            SupervisedEnter((string)null);
        }

        public void SupervisedEnter(string str)
        {
            bool                                    ret;
            MonitorInfo                             monitorInfo;
            Thread                                  owner;
            Dictionary<Thread, StackTrace>          owningThreadStackTraces;
            Thread                                  currentThread;
            ThreadData                              threadData;

            // The InfoStackEntry is disposed when the using block ends, on both the immediate path
            // and the waiting path.
            using (InfoStackEntry e = StackInfo.Log("MonitorObject.SupervisedEnter"))
            {
                monitorInfo = null;
                owner = OwningThread;
                owningThreadStackTraces = null;

                // log MonitorObject state info
                if (MonitorInfo.ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    monitorInfo = new MonitorInfo(this, str);
                    lock ( mSyncObject )
                    {
                        monitorInfo.mState = MonitorInfo.MonitorState.Waiting;
                        monitorInfo.Log();
                    }
                }

                // try to enter monitor
                ret = Monitor.TryEnter(mResource);

                lock (mSyncObject)
                {
                    if (ret)    // succeeded entering Monitor
                    {
                        mState = MonitorInfo.MonitorState.Entered;
                        // Setting the owner through the property pushes this monitor onto the
                        // current thread's stack when that thread was not already the owner.
                        OwningThread = Thread.CurrentThread;
                        SuccessCounter++;
                        LockCount++;

                        if (monitorInfo != null)
                        {
                            monitorInfo.mState = MonitorInfo.MonitorState.Entered;
                        }
                    }
                    else        // failed entering Monitor
                    {
                        // The owner is read again under the lock because it may have changed since
                        // the unlocked read at the top.
                        owner = OwningThread;
                        if (owner != null)
                        {
                            // The dictionary is created on first need and later passed to
                            // DumpThreadAbortInfo, which prints "<not available>" for an owner
                            // with no entry.
                            if (owningThreadStackTraces == null)
                            {
                                owningThreadStackTraces = new Dictionary<Thread, StackTrace>();
                            }
                            if (owningThreadStackTraces.ContainsKey(owner))
                            {
                                owningThreadStackTraces[owner] = new StackTrace(owner, true);
                            }
                        }
                
                        // FailCounter counts one immediate miss per call, not each retry of the
                        // wait loop below.
                        FailCounter++;
                        if (monitorInfo != null)
                        {
                            monitorInfo.mState = MonitorInfo.MonitorState.NotEntered;
                        }
                    }

                    if (monitorInfo != null)
                    {
                        monitorInfo.Log();
                    }
                }

                if (!ret)
                {
                    // we are waiting...
                    if ( monitorInfo == null )
                    {
                        // A MonitorInfo is made here even if none was made above, but its Log call
                        // still writes only when Trace logging is enabled.
                        monitorInfo = new MonitorInfo(this, str);
                        monitorInfo.mState = MonitorInfo.MonitorState.Waiting;
                    }
                    lock ( mSyncObject )
                    {
                        monitorInfo.Log();
                    }

                    currentThread = Thread.CurrentThread;
                    threadData = ThreadData.GetData(currentThread);
                    // RequestedMonitor marks this thread as waiting for this monitor until the
                    // loop acquires it and clears the mark.
                    threadData.RequestedMonitor = this;

                    // busy wait for monitor... 
                    while (!ret)
                    {
                        // Each retry waits at most 1000 ms, so the owner's liveness and the
                        // deadlock check run about once a second.
                        ret = Monitor.TryEnter(mResource, 1000);

                        if (!ret)
                        {
                            owner = OwningThread;
                            if (owner != null)
                            {
                                // A dead thread can no longer call Exit, and only the owning
                                // thread can exit a Monitor lock, so waiting alone would never
                                // succeed.
                                if (!owner.IsAlive)
                                {
                                    // During application shutdown a dead owner is only skipped
                                    // over, not reset, and the loop keeps waiting.
                                    if (ApplicationInfo.Instance.CurrentApplicationState != ApplicationInfo.ApplicationState.Shutdown)
                                    {
                                        ThreadData.GetData(owner);
                                        // Writes the dump file before the reset, while
                                        // OwningThread still names the dead thread.
                                        DumpThreadAbortInfo(owner, owningThreadStackTraces);

                                        // force reset because owning thread is gone...
                                        lock (mSyncObject)
                                        {
                                            // This is rechecked under the lock so only one waiter
                                            // resets the monitor, and only if ownership has not
                                            // moved meanwhile. Clearing OwningThread pops the dead
                                            // thread's stack entry. Replacing mResource gives the
                                            // next TryEnter a free lock instead of the orphaned
                                            // one.
                                            if (OwningThread == owner)
                                            {
                                                OwningThread    = null;
                                                LockCount       = 0;
                                                mResource       = new object();
                                            }
                                        }
                                    }
                                    continue;
                                }
                                else if (!DeadlockWatchdog.CheckForDeadlock(currentThread))
                                {
                                    // Every branch retries until TryEnter succeeds. A true result
                                    // from CheckForDeadlock also falls through to the next
                                    // iteration.
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // Once acquired, the thread is no longer marked as waiting.
                            threadData.RequestedMonitor = null;
                        }
                    }

                    mState = MonitorInfo.MonitorState.Entered;

                    lock (mSyncObject)
                    {
                        // Same accounting as the immediate path: take ownership, count the success
                        // and raise the nesting count.
                        OwningThread = Thread.CurrentThread;
                        SuccessCounter++;
                        LockCount++;

                        if (monitorInfo != null)
                        {
                            monitorInfo.mState = MonitorInfo.MonitorState.Entered;
                            monitorInfo.Log();
                        }
                    }
                }
            }
        }

        public void Exit()
        {
            // The cast picks the string overload, so no extra text is logged.
            Exit((string)null);
        }

        public void Exit(string str)
        {
            MonitorInfo     monitorInfo = null;

            if (MonitorInfo.ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
            {
                monitorInfo = new MonitorInfo(this, str);
            }

            // Owner and count are updated under mSyncObject before Monitor.Exit. This way a thread
            // that acquires the resource right afterwards does not have its ownership overwritten
            // with null by this call.
            lock (mSyncObject)
            {
                if (monitorInfo != null)
                {
                    monitorInfo.mState = MonitorInfo.MonitorState.Leaving;
                    monitorInfo.Log();
                }


                // Nested enters unwind one at a time. After two enters, the first Exit leaves
                // LockCount at 1 with the owner still set; the second brings it to 0 and clears
                // the owner. A negative count is clamped to 0.
                LockCount--;
                if (LockCount <= 0)
                {
                    OwningThread = null;
                    LockCount = 0;
                }
            }

            // The caller must be the thread that entered; otherwise Monitor.Exit throws
            // SynchronizationLockException.
            Monitor.Exit(mResource);

            mState = MonitorInfo.MonitorState.Released;

            if (monitorInfo != null)
            {
                lock (mSyncObject)
                {
                    monitorInfo.mState = MonitorInfo.MonitorState.Released;
                    monitorInfo.Log();
                }
            }
        }

        public MonitorStateInfo MonitorStateInfo
        {
            get
            {
                MonitorStateInfo    ret = null;
                // Builds a string snapshot for display. The id is zero-padded to five digits, so
                // monitor 42 shows as "00042", and no owner shows as "unknown".
                ret = new MonitorStateInfo(string.Format("{0:d5}", mMonitorId),
                                           mOwningThread == null ? "unknown" : mOwningThread.Name,
                                           LockCount.ToString(),
                                           mState.ToString(),
                                           mResource.ToString(),
                                           mSuccessCounter.ToString(),
                                           mFailCounter.ToString());
                return ret;
            }
        }

        private void DumpThreadAbortInfo(
                                         Thread currentOwner,
                                         Dictionary<Thread, StackTrace>     owningThreadStackTraces
                                        )
        {
            // Any failure while writing is swallowed, so dumping cannot stop the waiting thread
            // from resetting the monitor.
            try
            {
                // Writes "ThreadAbortDump", then the dead thread's managed id, then ".Log" in the
                // current directory, for example ThreadAbortDump7.Log. Any earlier file of that
                // name is replaced.
                StreamWriter    streamwriter = new StreamWriter(".\\ThreadAbortDump" + currentOwner.ManagedThreadId.ToString() + ".Log");
                DateTime        now = DateTime.Now;

                // header
                streamwriter.WriteLine("ThreadAbortDump " + now.Date.ToString() + " " + now.TimeOfDay.ToString());
                streamwriter.WriteLine("================================================================================");
                streamwriter.WriteLine();
                streamwriter.WriteLine();

                streamwriter.WriteLine("MonitorObject where aborted thread has been detected:");
                streamwriter.WriteLine("-----------------------------------------------------");
                streamwriter.WriteLine();
                streamwriter.WriteLine("MonitorId:     " + MonitorId.ToString());
                streamwriter.WriteLine("Resource:     " + Resource.ToString());
                streamwriter.WriteLine();
                streamwriter.WriteLine("Construction Stack Trace:");
                streamwriter.WriteLine();
                DumpStackTrace(streamwriter, mCreationStackTrace);

                streamwriter.WriteLine();
                streamwriter.WriteLine();
                streamwriter.WriteLine("Current Thread Info:");
                streamwriter.WriteLine("--------------------");
                streamwriter.WriteLine();
                DumpThreadInfo(streamwriter, Thread.CurrentThread, new StackTrace(true));

                streamwriter.WriteLine();
                streamwriter.WriteLine();
                streamwriter.WriteLine("Aborted Thread Info:");
                streamwriter.WriteLine("--------------------");
                streamwriter.WriteLine();
                // Uses a stack trace of the dead owner only if one was recorded for it; otherwise
                // DumpThreadInfo prints "<not available>".
                StackTrace      stackTrace = (owningThreadStackTraces != null && owningThreadStackTraces.ContainsKey(currentOwner))?owningThreadStackTraces[currentOwner]:null;
                DumpThreadInfo(streamwriter, currentOwner, stackTrace);


                streamwriter.WriteLine();
                streamwriter.WriteLine();
                streamwriter.WriteLine("InfoStack:");
                streamwriter.WriteLine();
                // The dead thread's InfoStack lists the entries it had open, each with the thread
                // state at that point.
                InfoStackEntry[]    infoStackArr = ThreadData.GetData(currentOwner).InfoStack.ToArray();
                for (int index = 0; index < infoStackArr.Length; index++)
                {
                    streamwriter.WriteLine(infoStackArr[index].ThreadState.ToString() + "\t" + infoStackArr[index].Info);
                }

                streamwriter.WriteLine();
                streamwriter.WriteLine("Dispose Stack Trace:");
                streamwriter.WriteLine();
                // DisposedStackTrace comes from the dead thread's ThreadData and may be absent.
                stackTrace = ThreadData.GetData(currentOwner).DisposedStackTrace;
                if (stackTrace != null)
                {
                    DumpStackTrace(streamwriter, stackTrace);
                }
                else
                {
                    streamwriter.WriteLine("<not available>");
                }

                // close file
                streamwriter.Close();
            }
            catch
            {
                // ignore any exceptions
            }
        }

        private void DumpThreadInfo(StreamWriter streamwriter, Thread thread, StackTrace stackTrace)
        {
            // Looks up the per-thread data for the thread id and the list of monitors the thread
            // holds.
            ThreadData          threadData = ThreadData.GetData(thread); 
                 
            streamwriter.WriteLine("ThreadName:    \"" + ((thread.Name == null) ? "" : thread.Name) + "\"");
            streamwriter.WriteLine("ManagedId:     " + thread.ManagedThreadId.ToString());
            streamwriter.WriteLine("ThreadId:      " + threadData.ThreadId.ToString());
            streamwriter.WriteLine("ThreadState:   " + thread.ThreadState.ToString());
            streamwriter.WriteLine();
            streamwriter.WriteLine("StackTrace:");
            streamwriter.WriteLine();

            if (stackTrace == null)
            {
                streamwriter.WriteLine("<not available>");
            }
            else
            {
                DumpStackTrace(streamwriter, stackTrace);
            }

            streamwriter.WriteLine();
            streamwriter.WriteLine("Construction Stack Traces of MonitorObjectStack:");
            // Prints the creation trace of each monitor on the thread's MonitorObjectStack,
            // numbered from [0] in the order ToArray returns them.
            MonitorObject[] monitorObjectArr = threadData.MonitorObjectStack.ToArray();
            for (int index = 0; index < monitorObjectArr.Length; index++)
            {
                streamwriter.WriteLine();
                streamwriter.WriteLine("[" + index.ToString() + "]");
                DumpStackTrace(streamwriter, monitorObjectArr[index].mCreationStackTrace);
            }
        }

        private void DumpStackTrace(StreamWriter streamwriter, StackTrace stackTrace)
        {
            // Each frame becomes one tab-separated line of line number, column and file name.
            // Frames without source information print 0, 0 and an empty name.
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame      stackFrame = stackTrace.GetFrame(i);
                streamwriter.Write(stackFrame.GetFileLineNumber().ToString() + "\t");
                streamwriter.Write(stackFrame.GetFileColumnNumber().ToString() + "\t");
                streamwriter.WriteLine((stackFrame.GetFileName() != null) ? stackFrame.GetFileName() : "");
            }
        }

        /// <summary>
        /// Snapshot of one monitor step, passed to the Trace logger as an ILogObject. Its state
        /// field is set by SupervisedEnter and Exit just before each Log call.
        /// </summary>
        private class MonitorInfo : ILogObject
        {
            private MonitorObject       mMonitor;
            public string               mStr;
            private Thread              mCurrentThread;
            private string              mStrCaller;
            public MonitorState         mState;

            internal static readonly log4net.ILog ilog = log4net.LogManager.GetLogger( "Logger.Common" );

            public MonitorInfo(MonitorObject mo, string str)
            {
                mMonitor = mo;
                mStr = str;

                if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    mCurrentThread = Thread.CurrentThread;
                    StackTrace  stackTrace = new StackTrace(true);
                    // Frame 3, counted from this constructor, supplies the method name used as the
                    // message of each log entry.
                    mStrCaller = stackTrace.GetFrame(3).GetMethod().Name;
                }
                else
                {
                    mCurrentThread = null;
                    // Without Trace logging the snapshot holds no thread and no caller, and its
                    // state is Undefined.
                    mState = MonitorState.Undefined;
                }
            }

            /// <summary>
            /// Hands this object to the Trace-level logger wrapped in a Render, with the caller
            /// name as the message. The renderer registered for MonitorInfo then emits mState and
            /// the monitor.
            /// </summary>
            public void Log()
            {
                if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                    {
                        ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(log4net.Core.Level.Trace, new Render("this", this).SetMessage(mStrCaller), null);
                    }
                }
            }

            public string Id
            {
                get
                {
                    // Example: monitor 42 guarding a plain object gives "Monitor[42]
                    // {System.Object}". A resource that is an ILogObject contributes its own Id
                    // instead.
                    StringBuilder   id = new StringBuilder();
                    id.Append("Monitor[");
                    id.Append( mMonitor.MonitorId.ToString());
                    id.Append( "] {" );
                    ILogObject logObj = mMonitor.Resource as ILogObject;
                    if ( logObj != null )
                    {
                        id.Append( logObj.Id );
                    }
                    else
                    {
                        id.Append( mMonitor.Resource.ToString() );
                    }
                    id.Append( "}" );
                    return id.ToString();
                }
            }

            public string Render
            {
                get
                {
                    // Example: owner "Worker", two nested enters and text "load" give
                    // "<OwningThread=Worker>\r\n<LockCount=2>\r\n<str=load>". The str part is left
                    // out when the text is null.
                    StringBuilder   ret = new StringBuilder();
                    ret.Append("<OwningThread=");
                    ret.Append(mMonitor.OwningThread == null ? "null" : mMonitor.OwningThread.Name);
                    ret.Append(">\r\n<LockCount=");
                    ret.Append(mMonitor.LockCount.ToString());
                    if (mStr != null)
                    {
                        ret.Append(">\r\n<str=");
                        ret.Append(mStr);
                    }
                    ret.Append(">");

                    return ret.ToString();
                }
            }

            /// <summary>
            /// SupervisedEnter logs Waiting before its attempt, then Entered or NotEntered. Exit
            /// logs Leaving and then Released.
            /// </summary>
            public enum MonitorState { Undefined = 0, Waiting = 1, Entered = 2, Leaving = 3, Released = 4, NotEntered = 5 };

            public string State
            {
                get 
                {
                    string state = mState.ToString();
                    return state;
                }
            }

            /// <summary>
            /// Renderer class construction
            /// </summary>
            public class MonitorInfoRenderer : IStructRenderer
            {
                public void EmitElement(IStructRendererContext ctx)
                {
                    if (ctx.FieldValue is MonitorInfo)
                    {
                        MonitorInfo mon = (MonitorInfo)ctx.FieldValue;
                        ctx.EmitParameter("mState", mon.mState);
                        ctx.EmitParameter("mMonitor", mon.mMonitor);
                    }
                    else
                    {
                        ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a MonitorInfo >>>");
                    }
                }
            }

            /// <summary>
            /// Setup the xTrace renderers for this class.
            /// </summary>
            static MonitorInfo()
            {
                // Registered on first use of MonitorInfo, so log entries render through
                // MonitorInfoRenderer.
                RenderManager.GetInstance().AddRenderer(typeof(MonitorInfo), typeof(MonitorInfoRenderer));
            }
        }
    }
}
