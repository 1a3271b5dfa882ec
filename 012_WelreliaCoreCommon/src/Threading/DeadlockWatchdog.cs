/*
 * Finds wait cycles between threads blocked in MonitorObject.SupervisedEnter. A waiting thread
 * calls CheckForDeadlock about once a second; the watchdog follows the chain "thread waits for
 * monitor, monitor is owned by thread" from it. A chain that comes back to the caller is a
 * deadlock: a DeadlockSet is made for its threads (or the caller is added as blocked behind the
 * cycle it runs into). Each involved thread samples its own stack at its next check; once all are
 * sampled the set writes its report to LogPath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using log4net;

namespace Welrelia.Core.Common.Threading
{
    public static class DeadlockWatchdog
    {
        private static readonly ILog ilog = LogManager.GetLogger("Logger.Common");
        private static readonly object mSync = new object();
        private static readonly Dictionary<DeadlockSet, List<ThreadData>> mDeadlockSets = new Dictionary<DeadlockSet, List<ThreadData>>();

        /// <summary>
        /// Folder (with a trailing separator) the deadlock reports are written to.
        /// </summary>
        public static string LogPath
        {
            get { return DeadlockSet.LogPath; }
            set { DeadlockSet.LogPath = value; }
        }

        /// <summary>
        /// Returns true when the waiting thread is part of a deadlock or blocked behind one.
        /// </summary>
        public static bool CheckForDeadlock(Thread waiting)
        {
            lock (mSync)
            {
                ThreadData waitingData = ThreadData.GetData(waiting);
                DropResolvedSets();

                List<ThreadData> chain = new List<ThreadData>();
                bool deadlocked = false;
                for (ThreadData current = waitingData; current != null; )
                {
                    chain.Add(current);
                    MonitorObject requested = current.RequestedMonitor;
                    Thread owner = requested == null ? null : requested.OwningThread;
                    if (owner == null)
                    {
                        break;
                    }
                    ThreadData next = ThreadData.GetData(owner);
                    int index = chain.IndexOf(next);
                    if (index == 0)
                    {
                        deadlocked = true;
                        if (FindSet(waitingData) == null)
                        {
                            mDeadlockSets.Add(new DeadlockSet(chain), chain);
                        }
                        break;
                    }
                    if (index > 0)
                    {
                        deadlocked = true;
                        DeadlockSet set = FindSet(next);
                        if (set == null)
                        {
                            List<ThreadData> cycle = chain.GetRange(index, chain.Count - index);
                            set = new DeadlockSet(cycle);
                            mDeadlockSets.Add(set, cycle);
                        }
                        set.AddBlockedThread(next, waitingData);
                        break;
                    }
                    current = next;
                }

                if (waiting == Thread.CurrentThread && waitingData.RequestDeadlockStacktrace && !waitingData.DeadlockStacktraceSampled)
                {
                    waitingData.DeadlockStackTrace = new StackTrace(true);
                    waitingData.DeadlockStacktraceSampled = true;
                }

                foreach (DeadlockSet set in mDeadlockSets.Keys)
                {
                    if (set.CheckStatus())
                    {
                        try
                        {
                            set.DumpLog();
                        }
                        catch (Exception ex)
                        {
                            ilog.Warn("Deadlock report could not be written to " + LogPath, ex);
                        }
                    }
                }
                return deadlocked;
            }
        }

        private static DeadlockSet FindSet(ThreadData threadData)
        {
            foreach (DeadlockSet set in mDeadlockSets.Keys)
            {
                if (set.Contains(threadData))
                {
                    return set;
                }
            }
            return null;
        }

        /// <summary>
        /// Forgets sets one of whose threads has ended or no longer waits, and clears their sampling flags.
        /// </summary>
        private static void DropResolvedSets()
        {
            List<DeadlockSet> resolved = new List<DeadlockSet>();
            foreach (KeyValuePair<DeadlockSet, List<ThreadData>> entry in mDeadlockSets)
            {
                if (!entry.Value.TrueForAll(t => t.Thread.IsAlive && t.RequestedMonitor != null))
                {
                    resolved.Add(entry.Key);
                    foreach (ThreadData t in entry.Value)
                    {
                        t.RequestDeadlockStacktrace = false;
                        t.DeadlockStacktraceSampled = false;
                    }
                }
            }
            foreach (DeadlockSet set in resolved)
            {
                mDeadlockSets.Remove(set);
            }
        }
    }
}
