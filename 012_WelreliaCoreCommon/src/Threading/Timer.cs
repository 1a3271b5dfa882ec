/*
 * Wraps a System.Timers.Timer so that each tick first claims an exclusive run from
 * ThreadScheduler, using a name built from the subscribed delegates. It then calls the elapsed
 * handlers with the event args and the callbacks with the stored state object, and resets the
 * scheduler on every path. Change turns a start-delay and repeat-period pair into Interval,
 * AutoReset and Enabled, so the inner timer keeps the schedule.
 */
using System;
using System.Timers;
using System.Threading;
using System.Runtime.CompilerServices;
using log4net;

namespace Welrelia.Core.Common.Threading
{
    public class Timer
    {
        public delegate void TimerDelegate(object o);

        /// <summary>
        /// Every constructor chains to the parameterless one, which hooks OnElapsed here exactly
        /// once per instance.
        /// </summary>
        readonly System.Timers.Timer mTimer = new System.Timers.Timer();
        private ElapsedEventHandler mElapsedHandlers;
        private TimerCallback mTimerCallbacks;
        private readonly object mTimerObject;

        public Timer()
        {
            mTimer.Elapsed += OnElapsed;
        }

        public Timer(int interval)
            : this()
        {
            Interval = interval;
        }

        public Timer(ElapsedEventHandler handler)
            : this()
        {
            mElapsedHandlers += handler;
        }

        public Timer(TimerCallback handler)
            : this()
        {
            mTimerCallbacks += handler;
        }


        public Timer(TimerCallback handler, object o, long startDelay, long repeatDelay) : this(handler)
        {
            Change(startDelay, repeatDelay);
            mTimerObject = o;
        }

        public event ElapsedEventHandler Elapsed
        {
            // Synchronized locks this instance, so concurrent subscribers cannot lose a delegate
            // during the read, combine and write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mElapsedHandlers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mElapsedHandlers -= value; }
        }

        event TimerCallback TimerEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mTimerCallbacks += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mTimerCallbacks -= value; }
        }

        private void OnElapsed(object o, ElapsedEventArgs args)
        {
            try
            {
                // For a multicast delegate, Method names only the last subscriber, so the name
                // reflects one handler of each kind.
                String classname = "";
                classname += mElapsedHandlers != null ? mElapsedHandlers.Method.ToString() : "";
                classname += mTimerCallbacks != null ? mTimerCallbacks.Method.ToString() : "";

                ThreadScheduler.Instance.RunExclusive(classname);
                if (mElapsedHandlers != null)
                {
                    mElapsedHandlers(this, args);
                }
                if (mTimerCallbacks != null)
                {
                    mTimerCallbacks(mTimerObject);
                }
            }
            finally
            {
                // Runs even when a handler throws, so the scheduler slot is released after each
                // tick.
                ThreadScheduler.Instance.Reset();
            }
        }

        public double Interval
        {
            get { return mTimer.Interval; }
            set { mTimer.Interval = value; }
        }

        public bool AutoReset
        {
            get { return mTimer.AutoReset; }
            set { mTimer.AutoReset = value; }
        }

        public bool Enabled
        {
            get { return mTimer.Enabled; }
            set { mTimer.Enabled = value; }
        }

        public void Start()
        {
            mTimer.Start();
        }

        public void Stop()
        {
            mTimer.Stop();
        }

        /// <summary>
        /// mTimer is readonly and never recreated, so an instance cannot be restarted after this.
        /// </summary>
        public void Close()
        {
            mTimer.Close();
            mTimer.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public void Change(long startInterval, long repeatDelay)
        {
            /**
             * From MSDN:
             * If dueTime = -1 and period = -1, then:
             * 1. Callback will not be called
             * 2. Enabled = false
             */
            if (startInterval == -1 && repeatDelay == -1)
            {
                Stop();
                Enabled = false;
                return;
            }

            // Only a positive period repeats
            AutoReset = (repeatDelay <= 0) ? false : true;

            // With a positive period the start delay is unused: Change(1000, 200) fires every 200
            // ms from the start.
            long interval = repeatDelay;

            /**
             * If period = -1 or 0, OnElapsed 
             * will be "executed" once after dueTime
             */
            if (interval <= 0)
            {
                // Change(500, -1) leaves AutoReset false and Interval at 500, giving one tick
                // after 500 ms.
                interval = startInterval;
            }

            // This is the best we can do in managed code. If we try to change interval
            // to 0, it will throw an ArgumentOutOfRange exception
            if (interval > 0)
            {
                Interval = interval;
                Enabled = true;
            }
            else
            {
                // Reached for Change(0, 0) or Change(-5, -1), so the timer stays off.
                Enabled = false;
                Stop();
            }
        }
    }


}
