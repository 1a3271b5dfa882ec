/*
 * Records one detected deadlock, meaning the threads caught waiting on each other and, for each of
 * them, the chain of other threads stuck behind it, and then writes it all to one text report. The
 * constructor flags every involved thread for stack sampling. AddBlockedThread follows wait chains
 * from a blocked thread through the owners of requested monitors and flags each thread it passes.
 * CheckStatus is polled until every flagged thread reports a sampled stack, which moves the status
 * to readyfordump. DumpLog then writes five sections and marks the set processed. Status runs
 * created, infosampling, readyfordump, processed, and AddBlockedThread puts it back to
 * infosampling.
 */
namespace Welrelia.Core.Common.Threading
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Diagnostics;
    using System.Text;
    using System.Threading;

    // ============================================================================
    // DeadlockSet class
    // ============================================================================
    // DeadlockSet contains all stacktraces for one particular deadlock
    // ============================================================================
    internal class DeadlockSet
    {
        // ----------------------------------------------------------
        // member variables
        // ----------------------------------------------------------
        private DeadlockStatus mStatus;
        private DateTime mDetectionTime;
        private List<ThreadData> mInvolvedThreadList;
        /// <summary>
        /// Keys are exactly the involved threads added by the constructor, so looking up any other
        /// thread throws KeyNotFoundException; each value holds the threads found waiting, directly
        /// or through a chain, behind that key.
        /// </summary>
        private Dictionary<ThreadData, List<ThreadData>> mBlockedThreadLists;
        /// <summary>
        /// Static counter shared by every set; each constructor takes its current value as the id
        /// and then increments it, so the first set gets id 0.
        /// </summary>
        private static int mDeadlockCount;
        private int mDeadlockId;
        /// <summary>
        /// Number of reports written for this set; it is part of the file name, so a second dump
        /// goes to a new file.
        /// </summary>
        private int mDumpCount;
        private static String mLogPath;

        // ----------------------------------------------------------
        // properties (getter/setter)
        // ----------------------------------------------------------
        internal DeadlockStatus Status
        {
            get { return mStatus; }
            private set { mStatus = value; }
        }

        private DateTime DetectionTime
        {
            get { return mDetectionTime; }
        }

        private List<ThreadData> InvolvedThreadList
        {
            get { return mInvolvedThreadList; }
        }

        private Dictionary<ThreadData, List<ThreadData>> BlockedThreadLists
        {
            get { return mBlockedThreadLists; }
        }

        public static String LogPath
        {
            get
            {
                // A null path, whether never set or set to null, falls back to a relative folder
                // resolved against the process working directory.
                if (mLogPath == null)
                {
                    mLogPath = @"..\Log\";
                }

                return mLogPath;
            }
            set
            {
                mLogPath = value;
            }
        }

        // ----------------------------------------------------------
        // class functions
        // ----------------------------------------------------------
        // constructor
        internal DeadlockSet(List<ThreadData> involvedList)
        {
            mDetectionTime = DateTime.Now;
            // Takes the shared counter value before incrementing it, e.g. the counter at 2 gives
            // this set id 2 and leaves the counter at 3.
            mDeadlockId = mDeadlockCount++;
            mDumpCount = 0;
            this.Status = DeadlockStatus.created;
            mInvolvedThreadList = involvedList;
            mBlockedThreadLists = new Dictionary<ThreadData, List<ThreadData>>();

            // Every involved thread gets an empty blocked list here, so later code can index
            // BlockedThreadLists by any involved thread; a thread listed twice makes
            // Dictionary.Add throw ArgumentException.
            foreach (ThreadData thSliData in involvedList)
            {
                thSliData.RequestDeadlockStacktrace = true;
                BlockedThreadLists.Add(thSliData, new List<ThreadData>());
            }

            this.Status = DeadlockStatus.infosampling;
        }

        // ----------------------------------------------------------
        // member functions
        // ----------------------------------------------------------
        // checks whether dataset contains specified threaddata
        internal bool Contains(ThreadData threadData)
        {
            bool bReturn = this.InvolvedThreadList.Contains(threadData);
            return bReturn;
        }

        // checks wheter all dmp threaddata is there
        internal bool CheckStatus()
        {
            bool bResult = true;

            // A set that has already been dumped never reports ready again, so the caller does not
            // write it twice.
            if (Status == DeadlockStatus.processed)
            {
                return false;
            }

            // check if all dmp stacktraces have been sampled
            foreach (ThreadData thrData in InvolvedThreadList)
            {
                if (!thrData.DeadlockStacktraceSampled)
                {
                    bResult = false;
                    break;
                }

                // check if all involved dmp threads have been sampled
                List<ThreadData> bthrList = BlockedThreadLists[thrData];

                foreach (ThreadData thrDataInner in bthrList)
                {
                    if (!thrDataInner.DeadlockStacktraceSampled)
                    {
                        bResult = false;
                        break;
                    }
                }

                if (!bResult)
                {
                    break;
                }
            }

            if (bResult)
            {
                Status = DeadlockStatus.readyfordump;
            }

            return bResult;
        }

        // add blocked threads for all involved threads
        internal void AddBlockedThread(ThreadData involvedThread, ThreadData blockedThread)
        {
            // Walks the wait chain: a thread, then the monitor it requests, then that monitor's
            // owner, then the owner's ThreadData, and so on. Example: B waits on M1 owned by C,
            // and C waits on M2 owned by involved thread A, so B and C are added and the walk
            // returns on reaching A. The walk also stops at a thread with no requested monitor or
            // whose monitor has no owner. An involvedThread that is not a key throws.
            List<ThreadData> bthrList = BlockedThreadLists[involvedThread];
            ThreadData currData;
            ThreadData nextData = null;

            for (currData = blockedThread; currData != null; currData = nextData)
            {
                nextData = null;

                // Reaching a thread already in the list means the rest of the chain from there was
                // recorded by an earlier call, which also stops the walk from looping forever.
                if (bthrList.Contains(currData))
                {
                    // thread in blocked list must already have been checked
                    break;
                }

                if (currData == involvedThread)
                {
                    // thread looks like deadlocked again
                    return;
                }

                // set flag for infosampling
                currData.RequestDeadlockStacktrace = true;

                // save reference in blocked threads
                bthrList.Add(currData);

                // request next thrData
                MonitorObject moObj = currData.RequestedMonitor;

                if (moObj != null)
                {
                    Thread ownThr = moObj.OwningThread;

                    if (ownThr != null)
                    {
                        nextData = ThreadData.GetData(ownThr);
                    }
                }

                // Newly added threads still need their stacks sampled, so the status drops back
                // and CheckStatus must confirm them before a dump.
                Status = DeadlockStatus.infosampling;
            }
        }

        // writes all information to log file
        internal void DumpLog()
        {
            DateTime dt = this.DetectionTime;

            // The name is the log path, then "Deadlock_", then detection date and time as
            // yyyyMMdd_HHmmss (the "0#" format pads to two digits, so month 3 becomes "03"), then
            // the bracketed deadlock id, then the dump count.
            String logfilename =
                DeadlockWatchdog.LogPath +
                "Deadlock_" +
                dt.Date.Year.ToString() +
                dt.Date.Month.ToString("0#") +
                dt.Date.Day.ToString("0#") +
                "_" +
                dt.Hour.ToString("0#") +
                dt.Minute.ToString("0#") +
                dt.Second.ToString("0#") +
                "_[" +
                mDeadlockId.ToString() +
                "]_" +
                mDumpCount.ToString() +
                ".log";

            // Creates the file or overwrites an existing file of the same name; a missing log
            // directory makes the constructor throw before anything is written.
            StreamWriter logfile = new StreamWriter(logfilename);

            try
            {
                DumpHeader(logfile, logfilename);

                DumpTitle(logfile, 3, "   1. List of Involved Threads");
                DumpInvolvedThreadList(logfile);

                DumpTitle(logfile, 3, "   2. Tree of Subsequently Blocked Threads");
                DumpBlockedThreadLists(logfile);

                DumpTitle(logfile, 3, "   3. Call Stacks of Involved Threads");
                DumpInvolvedThreadCallStacks(logfile);

                DumpTitle(logfile, 3, "   4. Call Stacks of Subsequently Blocked Threads");
                DumpBlockedThreadCallStacks(logfile);

                DumpTitle(logfile, 3, "   5. Creation Call Stacks of MonitorObjects");
                DumpMonitorObjectCallStacks(logfile);
            }
            finally
            {
                logfile.Close();
                // Incremented only after the file is closed, so the header of this report shows the
                // count the file name used.
                mDumpCount++;

                Status = DeadlockStatus.processed;
            }
        }

        // write log header
        private void DumpHeader(StreamWriter logfile, String filename)
        {
            logfile.Write("File:             ");
            logfile.WriteLine(filename);
            logfile.WriteLine();

            // deadlock infos
            logfile.Write("Detection time:   ");
            logfile.Write(DetectionTime.Date.ToString());
            logfile.Write("   ");
            logfile.WriteLine(DetectionTime.TimeOfDay.ToString());
            logfile.WriteLine();

            // current time infos
            DateTime now = DateTime.Now;

            // The time the report is written, which follows the detection time and shows how long
            // sampling took.
            logfile.Write(now.Date.ToString());
            logfile.Write("   ");
            logfile.WriteLine(now.TimeOfDay.ToString());
            logfile.WriteLine();

            logfile.Write("Deadlock Id:      ");
            logfile.Write(mDeadlockId.ToString("0"));
            logfile.Write("     Dump: ");
            logfile.WriteLine(mDumpCount.ToString());
            logfile.WriteLine();

            logfile.WriteLine("======================================================================");
            logfile.WriteLine();
        }

        // dump section title following two blank lines
        private void DumpTitle(StreamWriter logfile, int lineFeeds, String title)
        {
            for (int i = 0; i < lineFeeds; i++)
            {
                logfile.WriteLine();
            }

            logfile.WriteLine("======================================================================");
            logfile.WriteLine(title);
            logfile.WriteLine("======================================================================");

            logfile.WriteLine();
            logfile.WriteLine();
        }

        // returns formatted string about thread
        private String ThreadInfo(ThreadData data)
        {
            StringBuilder thrstr = new StringBuilder();

            // Both ids are written as four hex digits, e.g. 26 becomes "001A"; a thread without a
            // name adds nothing after them.
            thrstr.Append(data.ThreadId.ToString("X4"));
            thrstr.Append("  ");
            thrstr.Append(data.Thread.ManagedThreadId.ToString("X4"));
            thrstr.Append("  ");
            thrstr.Append(data.Thread.Name);

            return (thrstr.ToString());
        }

        // returns formatted string about monitor object
        private String MonitorObjectInfo(MonitorObject mo)
        {
            StringBuilder monstr = new StringBuilder();

            // Format is the six-digit hex monitor id, the name, the resource in parentheses, then
            // "# " and the owning thread's id in hex.
            monstr.Append(mo.MonitorId.ToString("X6"));
            monstr.Append("  ");
            monstr.Append(mo.Name);
            monstr.Append(" (");
            monstr.Append(mo.Resource.ToString());
            monstr.Append(")  # ");
            monstr.Append(ThreadData.GetData(mo.OwningThread).ThreadId.ToString("X4"));

            return (monstr.ToString());
        }

        // dump thread global data
        private void DumpInvolvedThreadList(StreamWriter logfile)
        {
            // For each involved thread, lists the monitors it holds, then the monitor it waits for
            // in square brackets.
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];

                logfile.WriteLine(ThreadInfo(thrData));
                logfile.WriteLine("  |");

                MonitorObject[] monobjStack = thrData.MonitorObjectStack.ToArray();

                for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
                {
                    logfile.Write("  +-  ");
                    logfile.WriteLine(MonitorObjectInfo(monobjStack[iMonObj]));
                }

                logfile.Write("  +- [");
                logfile.Write(MonitorObjectInfo(thrData.RequestedMonitor));
                logfile.WriteLine("]");
                logfile.WriteLine();

            }
        }

        // dump blocked tree of thread
        private void DumpThreadOfBlockedTree(StreamWriter logfile,
                                             string prefix,
                                             ThreadData dmpThread,
                                             List<ThreadData> blockedThreads)
        {
            // Together with DumpMonitorObjectOfBlockedTree this recurses from a thread to each
            // monitor it holds, then to the blocked-list threads requesting that monitor, then to
            // their monitors, and so on.
            logfile.WriteLine(ThreadInfo(dmpThread));

            MonitorObject[] monobjStack = dmpThread.MonitorObjectStack.ToArray();

            for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
            {
                logfile.Write(prefix);
                logfile.WriteLine("  |");
                logfile.Write(prefix);
                logfile.Write("  +-  ");

                // A child that is not the last one extends the prefix with "  |   " so the
                // vertical line continues down to its next sibling; the last child gets blanks,
                // which closes the branch.
                DumpMonitorObjectOfBlockedTree(logfile,
                                               (iMonObj < monobjStack.Length - 1 ? prefix + "  |   " : prefix + "      "),
                                               monobjStack[iMonObj],
                                               blockedThreads);
            }
        }

        // dump blocked tree of monitor object
        private void DumpMonitorObjectOfBlockedTree(StreamWriter logfile,
                                                    string prefix,
                                                    MonitorObject mo,
                                                    List<ThreadData> blockedThreads)
        {
            List<ThreadData> thrDataOfList = new List<ThreadData>();

            // Only threads in this involved thread's blocked list are shown as children, so
            // threads waiting on the monitor that were never added by AddBlockedThread do not
            // appear.
            foreach (ThreadData thrData in blockedThreads)
            {
                if (thrData.RequestedMonitor == mo)
                {
                    thrDataOfList.Add(thrData);
                }
            }

            ThreadData[] thrDataOf = thrDataOfList.ToArray();

            logfile.WriteLine(MonitorObjectInfo(mo));

            for (int i = 0; i < thrDataOf.Length; i++)
            {
                logfile.Write(prefix);
                logfile.WriteLine("  |");
                logfile.Write(prefix);
                logfile.Write("  +-  ");

                DumpThreadOfBlockedTree(logfile,
                                        (i < thrDataOf.Length - 1 ? prefix + "  |   " : prefix + "      "),
                                        thrDataOf[i],
                                        blockedThreads);
            }
        }

        // dump tree of one blocked thread
        private void DumpBlockedThread(StreamWriter logfile,
                                       String prefix,
                                       ThreadData dmpThread,
                                       List<ThreadData> blockedThreads)
        {
            DumpThreadOfBlockedTree(logfile, "", dmpThread, blockedThreads);
            logfile.WriteLine();
        }

        // dump complete trees
        private void DumpBlockedThreadLists(StreamWriter logfile)
        {
            // Draws one tree per involved thread, rooted at that thread and limited to its own
            // blocked list.
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];
                List<ThreadData> blockedThreadList = BlockedThreadLists[thrData];

                DumpBlockedThread(logfile, "", thrData, blockedThreadList);
                logfile.WriteLine();
            }
        }

        // dump callstack
        private void DumpStackTrace(StreamWriter logfile, StackTrace stack)
        {
            if (stack != null)
            {
                for (int iFrame = 0; iFrame < stack.FrameCount; iFrame++)
                {
                    StackFrame sf = stack.GetFrame(iFrame);

                    // LineNumber
                    logfile.Write(sf.GetFileLineNumber().ToString("#####"));
                    logfile.Write("  ");

                    // ColumnNumber
                    logfile.Write(sf.GetFileColumnNumber().ToString("###"));
                    logfile.Write("  ");

                    // MethodBase
                    logfile.Write(sf.GetMethod().ToString());
                    logfile.Write("  [");

                    // FileName
                    logfile.Write(sf.GetFileName());
                    logfile.WriteLine("]");
                }
            }
        }

        // dump general deadlock informations about thread
        private void DumpThreadStackTrace(StreamWriter logfile,
                                          ThreadData thrData)
        {
            logfile.WriteLine(ThreadInfo(thrData));
            logfile.WriteLine();
            logfile.Write("   waiting for:  ");
            // Needs a requested monitor with an owner; involved and blocked threads come from wait
            // chains, where each one waits on a monitor.
            logfile.WriteLine(MonitorObjectInfo(thrData.RequestedMonitor));
            logfile.Write("      owned by:  ");
            logfile.WriteLine(ThreadInfo(ThreadData.GetData(thrData.RequestedMonitor.OwningThread)));
            logfile.WriteLine();

            DumpStackTrace(logfile, thrData.DeadlockStackTrace);
        }

        // dump general deadlock informations
        private void DumpInvolvedThreadCallStacks(StreamWriter logfile)
        {
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];

                DumpThreadStackTrace(logfile, thrData);
                logfile.WriteLine();
                logfile.WriteLine();
            }
        }

        // dump call stacks
        private void DumpBlockedThreadCallStack(StreamWriter logfile,
                                                ThreadData dmpThread,
                                                List<ThreadData> blockedThreads)
        {
            // Recurses depth first in the same order as the tree section, printing this thread's
            // stack and then the stacks of every blocked thread waiting on one of its monitors.
            logfile.WriteLine();
            logfile.WriteLine();
            DumpThreadStackTrace(logfile, dmpThread);

            MonitorObject[] monobjStack = dmpThread.MonitorObjectStack.ToArray();

            for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
            {
                foreach (ThreadData thrDataBlocked in blockedThreads)
                {
                    if (thrDataBlocked.RequestedMonitor == monobjStack[iMonObj])
                    {
                        DumpBlockedThreadCallStack(logfile, thrDataBlocked, blockedThreads);
                    }
                }
            }
        }

        // dump general call stack informations
        private void DumpBlockedThreadCallStacks(StreamWriter logfile)
        {
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];
                List<ThreadData> blockedThreadList = BlockedThreadLists[thrData];

                DumpBlockedThreadCallStack(logfile, thrData, blockedThreadList);
                logfile.WriteLine();
            }
        }

        // dump monitor object data
        private void DumpMonitorObject(StreamWriter logfile,
                                       MonitorObject mo,
                                       List<ThreadData> thrList)
        {
            logfile.WriteLine(MonitorObjectInfo(mo));
            logfile.WriteLine();
            logfile.Write("      owned by:  ");
            logfile.WriteLine(ThreadInfo(ThreadData.GetData(mo.OwningThread)));
            logfile.WriteLine();

            // The first requester is labelled and later ones are indented to line up under it; the
            // extra blank line is written only if at least one requester was found.
            bool bFirstLoop = true;

            foreach (ThreadData thrData in thrList)
            {
                if (thrData.RequestedMonitor == mo)
                {
                    logfile.Write(bFirstLoop ? "  requested by:  " : "                 ");
                    logfile.WriteLine(ThreadInfo(thrData));
                    bFirstLoop = false;
                }
            }

            if (!bFirstLoop)
            {
                logfile.WriteLine();
            }

            // Ends with the stack captured when the monitor was created.
            DumpStackTrace(logfile, mo.CreationStackTrace);
            logfile.WriteLine();
            logfile.WriteLine();
        }

        // dump monitor object data
        private void DumpMonitorObjectsOfBlockedThreads(StreamWriter logfile,
                                                        List<ThreadData> thrList,
                                                        ThreadData blockedThread)
        {
            // Recurses through the monitors of threads waiting on monitors held by blockedThread,
            // in the same depth-first order as the call-stack section.
            MonitorObject[] monobjStack = blockedThread.MonitorObjectStack.ToArray();

            for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
            {
                DumpMonitorObject(logfile, monobjStack[iMonObj], thrList);

                foreach (ThreadData thrData in thrList)
                {
                    if (thrData.RequestedMonitor == monobjStack[iMonObj])
                    {
                        DumpMonitorObjectsOfBlockedThreads(logfile, thrList, thrData);
                    }
                }
            }
        }

        // dump monitor object data
        private void DumpMonitorObjectCallStacks(StreamWriter logfile)
        {
            // dump all about involved threads
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];

                MonitorObject[] monobjStack = thrData.MonitorObjectStack.ToArray();

                for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
                {
                    DumpMonitorObject(logfile,
                                      monobjStack[iMonObj],
                                      BlockedThreadLists[thrData]);
                }
            }

            // dump all about blocked threads of involved threads
            for (int iThr = 0; iThr < this.InvolvedThreadList.Count; iThr++)
            {
                ThreadData thrData = this.InvolvedThreadList[iThr];

                MonitorObject[] monobjStack = thrData.MonitorObjectStack.ToArray();
                List<ThreadData> blockedThreadList = BlockedThreadLists[thrData];

                for (int iMonObj = 0; iMonObj < monobjStack.Length; iMonObj++)
                {
                    foreach (ThreadData thrDataBlocked in blockedThreadList)
                    {
                        if (thrDataBlocked.RequestedMonitor == monobjStack[iMonObj])
                        {
                            DumpMonitorObjectsOfBlockedThreads(logfile, blockedThreadList, thrDataBlocked);
                        }
                    }
                }
            }
        }

        // ============================================================================
        // DeadlockStatus enum
        // ============================================================================
        // Status of whole Deadlock detction process
        // ============================================================================
        internal enum DeadlockStatus
        {
            /// <summary>
            /// Values are in process order starting at 1, so none of them is the default value
            /// zero.
            /// </summary>
            created = 1,
            infosampling = 2,
            readyfordump = 3,
            processed = 4
        }
    }
}
