/*
 * Tracks registered events and waiters for the whole process through one shared instance, with
 * every member guarded by a single static lock object. RegisterEvent and RegisterWaiter push into
 * two ring buffers; registering a waiter also subscribes to its Timeout and raises
 * WaiterRegistered. On a timeout, the manager writes the stack trace and the awaited event IDs to
 * the log at Trace level. When ShutdownApplicationAfterLockTimeout is set, it then ends the
 * process. GetWaiters copies the waiters into a new list, optionally only those still waiting, and
 * NextCounterValue hands out a shared wrapping sequence number.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// EventWaitManager
    /// </summary>
    public sealed class EventWaitManager
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog ilog = LogManager.GetLogger("Logger.Common");

        /// <summary>
        /// LockObject
        /// </summary>
        private static object mLockObject = new object();

        /// <summary>
        /// Instance
        /// </summary>
        public static readonly EventWaitManager Instance = new EventWaitManager();

        /// <summary>
        /// WaiterRegisteredDelegate
        /// </summary>
        /// <param name="sender">Object - EventWaitManager</param>
        /// <param name="eventArgs">WaiterEventArgs</param>
        public delegate void WaiterRegisteredDelegate(object sender, WaiterEventArgs eventArgs);

        /// <summary>
        /// WaiterRegistered
        /// </summary>
        public event WaiterRegisteredDelegate WaiterRegistered;

        /// <summary>
        /// LockTimeout
        /// </summary>
        public int LockTimeout
        {
            get 
            {
                // Uses the same lock as every other member, so a read sees the value last written
                // by any thread.
                lock (mLockObject)
                {
                    return mLockTimeout;
                }
            }
            set
            {
                lock (mLockObject)
                {
                    mLockTimeout = value;
                }
            }
        }

        /// <summary>
        /// ShutdownApplicationAfterLockTimeout
        /// </summary>
        public bool ShutdownApplicationAfterLockTimeout
        {
            get
            {
                lock (mLockObject)
                {
                    return mShutdownApplicationAfterLockTimeout;
                }
            }
            set
            {
                lock (mLockObject)
                {
                    mShutdownApplicationAfterLockTimeout = value;
                }
            }
        }
        /// <summary>
        /// NextCounterValue
        /// </summary>
        internal static long NextCounterValue
        {
            get
            {
                // Increment and read happen under one lock, so two callers never receive the same
                // value between wraps.
                lock (mLockObject)
                {
                    mCounter = mCounter + 1L;

                    // The counter wraps before it can return Int64.MaxValue. From MaxValue - 1,
                    // the increment gives MaxValue, which is reset, so that caller gets 0 and the
                    // next caller gets 1.
                    if (mCounter == Int64.MaxValue)
                    {
                        mCounter = 0L;
                    }

                    return mCounter;
                }
            }
        }

        /// <summary>
        /// EventWaitManager
        /// </summary>
        private EventWaitManager()
        {
            // Static fields initialise in declaration order, so mLockObject exists before Instance
            // runs this constructor. Moving Instance above mLockObject would make this lock throw.
            lock (mLockObject)
            {
                mEvents = new RingBuffer<Event>();
                mWaiters = new RingBuffer<Waiter>();
            }
        }

        /// <summary>
        /// RegisterEvent
        /// </summary>
        /// <param name="eventToBeRegistered">Event</param>
        public void RegisterEvent(Event eventToBeRegistered)
        {
            lock (mLockObject)
            {
                mEvents.Push(eventToBeRegistered);
            }
        }

        /// <summary>
        /// RegisterWaiter
        /// </summary>
        /// <param name="waiter">Waiter</param>
        public void RegisterWaiter(Waiter waiter)
        {
            lock (mLockObject)
            {
                mWaiters.Push(waiter);
                // Registering the same waiter twice attaches a second handler, so Waiter_Timeout
                // would then run twice per timeout.
                waiter.Timeout += new Waiter.TimeoutHandler(Waiter_Timeout);
                // OnWaiterRegistered takes mLockObject again, which Monitor allows on the thread
                // that already holds it.
                OnWaiterRegistered(waiter);
            }
        }

        /// <summary>
        /// OnWaiterRegistered
        /// </summary>
        /// <param name="waiter">Waiter</param>
        public void OnWaiterRegistered(Waiter waiter)
        {
            lock (mLockObject)
            {
                if (WaiterRegistered != null)
                {
                    // Handlers run while mLockObject is held, so a handler that waits for another
                    // thread calling into this manager would block.
                    WaiterRegistered(this, new WaiterEventArgs(waiter));
                }
            }
        }

        /// <summary>
        /// Waiter_Timeout
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="eventArgs">EventArgs</param>
        private void Waiter_Timeout(object sender, EventArgs eventArgs)
        {
            lock (mLockObject)
            {
                // Throws InvalidCastException if Timeout is raised with a sender that is not a
                // Waiter.
                Waiter waiter = (Waiter)sender;

                if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(log4net.Core.Level.Trace, Environment.StackTrace, null);
                }

                if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
                {
                    // Each awaited event's Id is logged on its own Trace line, after the stack
                    // trace above.
                    foreach (Event eventToWaitFor in waiter.Events)
                    {
                        ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(log4net.Core.Level.Trace, "Waiting for event with ID " + eventToWaitFor.Id, null);
                    }
                }

                if (mShutdownApplicationAfterLockTimeout)
                {
                    // Exit code 1 ends the process from inside the lock, and nothing after this
                    // point runs.
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// GetWaiters
        /// </summary>
        /// <param name="getOnlyActiveWaiters">bool</param>
        /// <returns>List.Waiter</returns>
        public List<Waiter> GetWaiters(bool getOnlyActiveWaiters)
        {
            lock (mLockObject)
            {
                List<Waiter> waiters = new List<Waiter>();

                mWaiters.Position = 0;

                // Calls Peek Size times after Position is reset to 0. The whole walk stays under
                // the lock, so no other caller can move Position midway.
                for (int i = 0; i < mWaiters.Size; i++)
                {
                    Waiter wait = mWaiters.Peek();

                    // When getOnlyActiveWaiters is false, every entry is taken; when it is true,
                    // only entries whose IsWaiting is set are taken.
                    if ((getOnlyActiveWaiters && wait.IsWaiting) || (!getOnlyActiveWaiters))
                    {
                        waiters.Add(wait);
                    }
                }

                // A new list is returned, so callers can change it without affecting the buffer.
                return waiters;
            }
        }

        /// <summary>
        /// mEvents
        /// </summary>
        private RingBuffer<Event> mEvents;

        /// <summary>
        /// mWaiters
        /// </summary>
        private RingBuffer<Waiter> mWaiters;

        /// <summary>
        /// mLockTimeout
        /// </summary>
        private int mLockTimeout;

        /// <summary>
        /// mShutdownApplicationAfterLockTimeout
        /// </summary>
        private bool mShutdownApplicationAfterLockTimeout;

        /// <summary>
        /// mCounter
        /// </summary>
        private static Int64 mCounter = 0L;
    }
}
