/*
 * Waits on an Event's wait handle for the thread that calls WaitOne. A thread that runs exclusive
 * in the ThreadScheduler gives that up while it waits and takes it again afterwards. The waiter
 * registers with EventWaitManager; when EventWaitManager.LockTimeout (ms, 0 = off) passes without
 * the event being set, Timeout is raised once and the wait goes on for the time asked.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
    public class Waiter
    {
        public delegate void TimeoutHandler(object sender, EventArgs e);

        public event TimeoutHandler Timeout;

        private readonly string mId;
        private readonly List<Event> mEvents = new List<Event>();
        private volatile bool mIsWaiting;

        public Waiter(string id, string guid, Event e)
        {
            mId = "WAITER." + id + "." + guid;
            mEvents.Add(e);
            EventWaitManager.Instance.RegisterWaiter(this);
        }

        public string Id
        {
            get { return mId; }
        }

        public List<Event> Events
        {
            get { return mEvents; }
        }

        public bool IsWaiting
        {
            get { return mIsWaiting; }
        }

        public bool WaitOne()
        {
            return WaitOne(System.Threading.Timeout.Infinite, false, false);
        }

        public bool WaitOne(int milliseconds, bool exitContext, bool holdingResources)
        {
            ThreadScheduler scheduler = ThreadScheduler.Instance;
            bool exclusive = scheduler.RunningThread == ThreadData.GetData(Thread.CurrentThread);
            if (exclusive)
            {
                scheduler.EndExclusive(holdingResources);
            }
            mIsWaiting = true;
            try
            {
                WaitHandle handle = mEvents[0].WaitHandle;
                int lockTimeout = EventWaitManager.Instance.LockTimeout;
                if (lockTimeout <= 0 || (milliseconds != System.Threading.Timeout.Infinite && milliseconds <= lockTimeout))
                {
                    return handle.WaitOne(milliseconds, exitContext);
                }
                if (handle.WaitOne(lockTimeout, exitContext))
                {
                    return true;
                }
                OnTimeout();
                return handle.WaitOne(milliseconds == System.Threading.Timeout.Infinite ? milliseconds : milliseconds - lockTimeout, exitContext);
            }
            finally
            {
                mIsWaiting = false;
                if (exclusive)
                {
                    scheduler.RunExclusive();
                }
            }
        }

        private void OnTimeout()
        {
            TimeoutHandler handler = Timeout;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
