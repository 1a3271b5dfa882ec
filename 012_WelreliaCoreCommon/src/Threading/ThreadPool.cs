/*
 * Wraps the .NET thread pool so each queued callback runs between
 * ThreadScheduler.Instance.RunExclusive() and Reset(), and adds a queue-and-wait helper that polls
 * once a second. Event wraps an EventWaitHandle under a unique id and registers itself with
 * EventWaitManager. Its waits go through a Waiter, while Set and Reset act on the handle directly.
 */
using System;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
    using WaitCallback = System.Threading.WaitCallback;

    public class ThreadPool
    {
        private class WelreliaWaitCallback
        {
            private WaitCallback mCallback;

            public WelreliaWaitCallback(WaitCallback cb)
            {
                mCallback = cb;
            }


            public void RunInThread(Object o)
            {
                // RunExclusive sits inside the try, so Reset runs even when RunExclusive or the
                // callback throws.
                try
                {
                    ThreadScheduler.Instance.RunExclusive();
                    mCallback(o);
                }
                finally
                {
                    ThreadScheduler.Instance.Reset();
                }
            }

            public WaitCallback Callback
            {
                get { return mCallback; }
            }
        }

        public delegate bool WaitHandler();


        public static bool QueueUserWorkItem(WaitCallback cb, Object o)
        {
            WelreliaWaitCallback cb2 = new WelreliaWaitCallback(cb);
            return System.Threading.ThreadPool.QueueUserWorkItem(cb2.RunInThread, o);
        }


        public static bool QueueUserWorkItem(WaitCallback cb)
        {
            return QueueUserWorkItem(cb, null);
        }




        /// <summary>
        /// The callback is invoked with null. The loop waits in 1-second slices and asks
        /// waitHandler only after a timeout, stopping when the handler returns false. For example,
        /// work taking 2.5 s with a handler that returns true gives two handler calls and then
        /// true. A false handler result returns false even though the work may still be running.
        /// </summary>
        public static bool QueueUserWorkItemAndWait(WaitCallback cb, WaitHandler waitHandler)
        {
            AutoResetEvent mEv = new AutoResetEvent(false);
            bool b = QueueUserWorkItem(delegate(Object o)
                                       {
                                           try
                                           {
                                               cb(null);
                                           }
                                           finally
                                           {
                                               mEv.Set();
                                           }
                                       });

            bool p = false;
            do
            {
                p = mEv.WaitOne(1000);
            } while (!p && (p || waitHandler()));

            return b ? p : false;
        }

    }


    public sealed class Event
    {
        private EventWaitHandle mEvent;
        private string mId;
        private Waiter mWaiter;

        static Event()
        {
        }

        /// <summary>
        /// Each Id combines "EVENT.", the given id and a fresh GUID, so two Events created with the
        /// same id still differ; the Waiter receives the id and the GUID separately.
        /// </summary>
        public Event(String id, bool initialState, bool autoReset)
        {
            String eventGuid = Guid.NewGuid().ToString();
            mId = "EVENT." + id + "." + eventGuid;
            EventResetMode mode = autoReset ? EventResetMode.AutoReset : EventResetMode.ManualReset;
            mEvent = new EventWaitHandle(initialState, mode);

            EventWaitManager.Instance.RegisterEvent(this);
            mWaiter = new Waiter(id, eventGuid, this);
        }

        public String Id
        {
            get { return mId; }
        }

        internal EventWaitHandle WaitHandle
        {
            get { return mEvent; }
        }

        public bool Set()
        {
            return mEvent.Set();
        }

        public bool Reset()
        {
            return mEvent.Reset();
        }

        public bool WaitOne()
        {
            return mWaiter.WaitOne();
        }

        public bool WaitOne(Int32 milliseconds, bool exitContext, bool holdingResources)
        {
            return mWaiter.WaitOne(milliseconds, exitContext, holdingResources);
        }
    }
}
