/*
 * A thread's info stack: StackInfo.Log pushes a text with the thread's state onto the current
 * thread's InfoStack, and disposing the entry pops it again, so
 * using (StackInfo.Log("loading")) { ... } marks what the thread is doing (shown in thread dumps).
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
    public class InfoStackEntry : IDisposable
    {
        private readonly ThreadData mThreadData;
        private readonly System.Threading.ThreadState mThreadState;
        private readonly string mInfo;

        internal InfoStackEntry(ThreadData threadData, string info)
        {
            mThreadData = threadData;
            mThreadState = threadData.Thread.ThreadState;
            mInfo = info;
        }

        public System.Threading.ThreadState ThreadState
        {
            get { return mThreadState; }
        }

        public string Info
        {
            get { return mInfo; }
        }

        public void Dispose()
        {
            if (mThreadData.InfoStack.Count > 0 && mThreadData.InfoStack.Peek() == this)
            {
                mThreadData.InfoStack.Pop();
                mThreadData.DisposedStackTrace = new StackTrace(true);
            }
        }
    }

    public static class StackInfo
    {
        public static InfoStackEntry Log(string info)
        {
            ThreadData threadData = ThreadData.GetData(Thread.CurrentThread);
            InfoStackEntry entry = new InfoStackEntry(threadData, info);
            threadData.InfoStack.Push(entry);
            return entry;
        }
    }
}
