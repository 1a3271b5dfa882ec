using System;
using System.Collections.Generic;
using System.Threading;
using Butler.Core.ErrorHandling;
using System.Runtime.CompilerServices;

namespace Butler.Core.Threading
{

    /// <summary>
    /// This class provides a thread for handling asyncronous events.
    /// The Add() function is thread saved.
    /// This class should be a singleton class.
    /// </summary>
    /// <typeparam name="REQUEST">this class defines the data provided with the events</typeparam>
    public class ActiveQueue<REQUEST>:IDisposable
    {
        #region inner classes
        /// <summary>
        /// This Delegate is used for a check before executing the request
        /// This check is done under lock. It shouldnt need to much time for the check.
        /// </summary>
        /// <param name="req">the request which should be checked</param>
        /// <returns>true if request should be handled</returns>
        public delegate bool Checker(REQUEST req);
        #endregion
        #region private variables

        public TimeSpan TimeOutTimeSpan
        {
            get;
            private set;
        }

        /// <summary>
        /// This Queue is used to save the incoming events
        /// </summary>
        Queue<REQUEST> mQueue = new Queue<REQUEST>();

        /// <summary>
        /// This event is used to signal to the thread that a new request needs handling
        /// </summary>
        protected AutoResetEvent mEvent = new AutoResetEvent(false);

        /// <summary>
        /// This is the thread, where the requests are handled
        /// </summary>
        System.Threading.Thread mThread;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveQueue&lt;REQUEST&gt;"/> class.
        /// </summary>
        public ActiveQueue(string name, ThreadType mode)
            : this(name, mode, (Checker)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveQueue&lt;REQUEST&gt;"/> class.
        /// </summary>
        protected ActiveQueue(string name, ThreadType mode, Checker checker)
        {
            mThread = ThreadManager.Instance.Create(name + ".Queue", new ParameterizedThreadStart(ThreadFunction), mode, null);
            TimeOutTimeSpan = new TimeSpan(100000);
            mChecker = checker;
        }

        public void Dispose()
        {
            mThread.Abort();
            mEvent.Close();
        }
        /// <summary>
        /// This funtion is the thread function, the threads handles requests.
        /// </summary>
        /// <param name="o"></param>
        private void ThreadFunction(object o)
        {
            // for ever
            while (true)
            {
                // varaible for read
                REQUEST req = default(REQUEST);

                // no request found, waiting for new one, wait in while for Exit
                bool done = false;
                while (!done)
                {
                    CheckWait();
                    // loock the queue
                    lock (mQueue)
                    {
                                    // a request found
                        if (mQueue.Count > 0)
                        {
                            // break loop
                            done = true;
                            mBusy = true;
                            // read the value
                            req = mQueue.Dequeue();
                        }
                  
                    }
                    // wait for event, but timeout, so we can check the false-events
                    if (!done)
                        mEvent.WaitOne(TimeOutTimeSpan);
                }

                    if (Check(req))
                    {
                        // inform subscripers
                        if (Handle != null)
                            Handle(req);
                    }
                    lock (mQueue)
                        mBusy = false;
                 
            }
        }


        private Checker mChecker;

        /// <summary>
        /// true while the thread is handling a dequeued request
        /// </summary>
        private bool mBusy;

        private bool Check(REQUEST req)
        {
            return mChecker == null || mChecker(req);
        }

        #region Handle

        public delegate void RequestHandler(REQUEST req);

        public event RequestHandler Handle;

        #endregion


        /// <summary>
        /// Adds the specified REQ to the queue for later handling
        /// </summary>
        /// <param name="req">The req.</param>
        public void Add(REQUEST req)
        {
            lock (mQueue)
            {
                mQueue.Enqueue(req);
                mEvent.Set();
            }
        }

        protected virtual void CheckWait()
        {
        }


        public int Count
        {
            get { return mQueue.Count; }
        }

        public void Clear()
        {
            lock (mQueue)
                mQueue.Clear();

        }

        public void Wait()
        {
            while (true)
            {
                lock (mQueue)
                    if (mQueue.Count == 0 && !mBusy) return;
                Thread.Sleep(100);
            }
        }


    }

    public class TimeStampQueue<T> : ActiveQueue<TimeStampItem<T>>
    {
        private static Checker waitUntilTimeStamp = (req) =>
                                            {
                                                var wait = req.TimeStamp.Subtract(DateTime.Now);
                                                if (wait.Ticks > 0)   Thread.Sleep(wait);
                                                return true;
                                            };

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeStampQueue&lt;T&gt;"/> class.
        /// </summary>
        public TimeStampQueue(string name, ThreadType mode) : base(name,mode,waitUntilTimeStamp)
        {
        } 
    }

}
