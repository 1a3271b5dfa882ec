/*
 * Diagnostic data kept per thread: the monitors it holds and the one it waits for, an info stack,
 * a free dictionary, recent stack traces, and the flags DeadlockWatchdog and DeadlockSet use to
 * sample a deadlocked thread's stack. The system thread id is taken when the thread itself first
 * asks for its data.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
    public class ThreadData
    {
        private static readonly ConditionalWeakTable<Thread, ThreadData> mThreadData = new ConditionalWeakTable<Thread, ThreadData>();

        private readonly Thread mThread;
        private int mThreadId;
        private readonly Stack<MonitorObject> mMonitorObjectStack = new Stack<MonitorObject>();
        private readonly Stack<InfoStackEntry> mInfoStack = new Stack<InfoStackEntry>();
        private readonly Dictionary<string, object> mDataDictionary = new Dictionary<string, object>();
        private readonly RingBuffer<StackTrace> mWaitStackTraceBuffer = new RingBuffer<StackTrace>();
        private volatile MonitorObject mRequestedMonitor;
        private volatile bool mRequestDeadlockStacktrace;
        private volatile bool mDeadlockStacktraceSampled;
        private StackTrace mDeadlockStackTrace;
        private StackTrace mDisposedStackTrace;

        private ThreadData(Thread thread)
        {
            mThread = thread;
        }

        public static ThreadData GetData(Thread thread)
        {
            ThreadData data = mThreadData.GetValue(thread, t => new ThreadData(t));
            if (data.mThreadId == 0 && thread == Thread.CurrentThread)
            {
                data.mThreadId = ThreadManager.GetCurrentThreadId();
            }
            return data;
        }

        public Thread Thread
        {
            get { return mThread; }
        }

        /// <summary>
        /// System thread id (0 until the thread itself has asked for its data).
        /// </summary>
        public int ThreadId
        {
            get { return mThreadId; }
        }

        /// <summary>
        /// Monitors the thread holds, the last entered on top.
        /// </summary>
        public Stack<MonitorObject> MonitorObjectStack
        {
            get { return mMonitorObjectStack; }
        }

        /// <summary>
        /// Monitor the thread waits for, null while it does not wait.
        /// </summary>
        public MonitorObject RequestedMonitor
        {
            get { return mRequestedMonitor; }
            set { mRequestedMonitor = value; }
        }

        public Stack<InfoStackEntry> InfoStack
        {
            get { return mInfoStack; }
        }

        public Dictionary<string, object> DataDictionary
        {
            get { return mDataDictionary; }
        }

        public void AddItemToWaitStackTraceBuffer(StackTrace stackTrace)
        {
            mWaitStackTraceBuffer.Push(stackTrace);
        }

        /// <summary>
        /// Stack of the thread when it last closed an info stack entry.
        /// </summary>
        public StackTrace DisposedStackTrace
        {
            get { return mDisposedStackTrace; }
            internal set { mDisposedStackTrace = value; }
        }

        /// <summary>
        /// Set by a DeadlockSet: the thread is to sample its stack at its next wait check.
        /// </summary>
        public bool RequestDeadlockStacktrace
        {
            get { return mRequestDeadlockStacktrace; }
            set { mRequestDeadlockStacktrace = value; }
        }

        public bool DeadlockStacktraceSampled
        {
            get { return mDeadlockStacktraceSampled; }
            internal set { mDeadlockStacktraceSampled = value; }
        }

        public StackTrace DeadlockStackTrace
        {
            get { return mDeadlockStackTrace; }
            internal set { mDeadlockStackTrace = value; }
        }
    }
}
