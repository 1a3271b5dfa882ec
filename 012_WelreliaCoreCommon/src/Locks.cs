/*
 * Tracks which objects hold a lock on a parent ILockProvider, keeping a list of LockObject entries
 * guarded by the instance's Protector. Lock asks an optional CanLock handler, then either raises
 * the count of an existing multiple-lock entry for the same requester or appends a new entry.
 * UnLock finds the requester's entry and passes it to InternalUnlock, which lowers the count or
 * removes the entry and calls the OnUnlock handler. When the requester is itself an ILockProvider,
 * its own Locks records the parent in a using list, so UnlockAllLockedObjects can later release
 * what it holds on other providers. Lock and unlock events fire after the protector is released,
 * and cached Render and State strings follow the current entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net.Core;
using log4net;
namespace Welrelia.Core.Common
{
    using Welrelia.Core.Common.Logging;
    using ILog = log4net.ILog;
    using LogManager = log4net.LogManager;
    using Welrelia.Core.Common.Threading;

    /// <summary>
    /// thread safe 
    /// check whether an object is already locked
    /// and if within the constructor no external method is call -> deadlock
    /// is not possible
    /// other locks are unstable because of resource show down by logging
    /// </summary>
    public class Locks : ILogObject
    {
        /// <summary>
        /// Bundles a requester, the callback that reports the outcome, the outcome itself and the
        /// multiple-lock flag, in the form NotifyRequestingObjectCallback expects as its single
        /// object argument.
        /// </summary>
        private class LockRequest
        {
            public object RequestingObject;
            public SendLockResult SendResult;
            public bool Result;
            public bool mEnableMultipleLock;

            public LockRequest (object requestingObj
                ,SendLockResult sendRes
                ,bool enableMultipleLock)
            {
                RequestingObject = requestingObj;
                SendResult = sendRes;
                Result = false;
                mEnableMultipleLock = enableMultipleLock;
            }
        }

        /// <summary>
        /// Records one change of a lock count together with the thread that made it. The thread
        /// details are captured in the constructor, so the item must be created on the thread doing
        /// the change.
        /// </summary>
        protected class LockHistoryItem
        {
            private int mPrevCount;
            private int mNewCount;
            private int mSystemThreadId;
            private int mManagedThreadId;
            private string mThreadName;

            private string mInfo;

            public LockHistoryItem (int prevCount, int newCount)
            {
                mPrevCount = prevCount;
                mNewCount = newCount;

                // ThreadData supplies the system thread id alongside the managed Thread, so both
                // ids and the thread name are stored as they are at this moment.
                ThreadData tD = ThreadData.GetData(System.Threading.Thread.CurrentThread);
                mSystemThreadId = tD.ThreadId;
                mManagedThreadId = tD.Thread.ManagedThreadId;
                mThreadName = tD.Thread.Name;
            }

            public string Info
            {
                get
                {
                    // The text is built once, on first read, and cached in mInfo. For a change
                    // from 0 to 1 by system thread 26 and managed thread 3, it reads "0 -> 1
                    // locked by thread:  001A 0003" followed by the thread name.
                    if (mInfo == null)
                    {
                        StringBuilder sB = new StringBuilder();

                        sB.Append(mPrevCount.ToString());
                        sB.Append(" -> ");
                        sB.Append(mNewCount.ToString());
                        // A rising count is reported as a lock. An equal or falling count is
                        // reported as an unlock.
                        if (mPrevCount < mNewCount)
                        {
                            sB.Append("    locked by thread:  ");
                        }
                        else
                        {
                            sB.Append("  unlocked by thread:  ");
                        }
                        sB.Append(mSystemThreadId.ToString("X4"));
                        sB.Append(" ");
                        sB.Append(mManagedThreadId.ToString("X4"));
                        sB.Append(" ");
                        sB.Append(mThreadName);

                        mInfo = sB.ToString();
                    }
                    return mInfo;
                }
            }
        } // LockHistoryItem
        /// <summary>
        /// Signatures for LockEvent and UnlockEvent subscribers; both events are raised with this
        /// instance as sender and EventArgs.Empty.
        /// </summary>
        public delegate void UnlockEventHandler(object sender, System.EventArgs ea);
        public delegate void LockEventHandler(object sender, System.EventArgs ea);

        /// <summary>
        /// Veto check run inside Lock before any entry is touched; returning false makes Lock
        /// refuse the requester.
        /// </summary>
        public delegate bool CanLock(object requestingObject);
        /// <summary>
        /// Called by InternalUnlock with the requester after its entry has been removed, not when a
        /// count merely drops.
        /// </summary>
        public delegate void OnUnlock(object requestingObject);
        /// <summary>
        /// Reports a lock outcome to a requester; NotifyRequestingObjectCallback invokes it with
        /// the values stored in a LockRequest.
        /// </summary>
        public delegate void SendLockResult(object requestingObject, bool result);
        UnlockEventHandler mUnlockEvent = null;
        LockEventHandler mLockEvent = null;
        public event UnlockEventHandler UnlockEvent
        {
            // Synchronized makes add and remove lock on this instance, so two concurrent
            // subscriptions cannot overwrite each other's combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { mUnlockEvent = mUnlockEvent + value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { mUnlockEvent = mUnlockEvent - value; }

        }
        public event LockEventHandler LockEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { mLockEvent = mLockEvent + value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { mLockEvent = mLockEvent - value; }
        }

        /// <summary>
        /// The null check skips raising the event when nobody has subscribed.
        /// </summary>
        private void OnUnlockEvent()
        {
            if (mUnlockEvent != null)
            {
                mUnlockEvent (this, System.EventArgs.Empty);
            }
        }
        private void OnLockEvent()
        {
            if (mLockEvent != null)
            {
                mLockEvent (this, System.EventArgs.Empty);
            }
        }


        private CanLock mCanLockHandler = null;
        /// <summary>
        /// Subclasses can set this to a check that needs the instance itself, as ExclusiveLocks
        /// does once its base constructor has run.
        /// </summary>
        protected CanLock CanLockHandler
        {
            get { return mCanLockHandler; }
            set { mCanLockHandler = value; }
        }

        private CanLock mCanLockLaterHandler = null;
        protected CanLock CanLockLaterHandler
        {
            get { return mCanLockLaterHandler; }
            set { mCanLockLaterHandler = value; }
        }

        private OnUnlock mOnUnlockHandler = null;
        protected OnUnlock OnUnlockHandler
        {
            get { return mOnUnlockHandler; }
            set { mOnUnlockHandler = value; }
        }

        /// <summary>
        /// Providers that this instance's parent currently holds a lock on. Other instances add and
        /// remove entries through StoreUsingInfo and DeleteUsingInfo, so every access locks on the
        /// list itself.
        /// </summary>
        private LinkedList<ILockProvider> mUsingList;

        /// <summary>
        /// Holds one entry per lock that has not been fully released. A requester that locks again
        /// without multiple locking gets a further entry, and IsLocked only checks that the list is
        /// non-empty.
        /// </summary>
        private LinkedList<LockObject> mLocksList;

        /// <summary>
        /// this class is to hold the information 
        /// how often an object is locked
        /// </summary>
        public class LockObject
        {
            /// <summary>
            /// Every change to LockCounter goes through its private setter, which appends an item
            /// here, so the history starts with 0 -&gt; 1 from the constructor.
            /// </summary>
            private List<LockHistoryItem> mHistory = new List<LockHistoryItem>();

            private bool mMultipleLock;
            public bool MultipleLock
            {
                get
                {
                    return mMultipleLock;
                }
            }

            /// <summary>
            /// constructor
            /// </summary>
            public LockObject(object lockingObject, bool enableMultipleLock)
            {
                // Setting the count through the property records the first history item, from the
                // default 0 to 1.
                LockCounter = 1;
                mMultipleLock = enableMultipleLock;
                mLockingObject = lockingObject;
            }

            /// <summary>
            /// Lock, UnLock and IsLockedByObject compare this by reference. The public setter
            /// allows the entry to be moved to another owner.
            /// </summary>
            private object mLockingObject;
            /// <summary>
            /// the object, that locked the lock object
            /// </summary>
            public object LockingObject 
            { 
                get 
                {
                    return mLockingObject; 
                }
                set
                {
                    mLockingObject = value;
                }
            }

            private int mLockCounter;
            public int LockCounter
            {
                get
                {
                    return mLockCounter;
                }
                private set
                {
                    mHistory.Add(new LockHistoryItem(mLockCounter, value));
                    mLockCounter = value;
                }
            }
            /// <summary>
            /// Lock calls this when the same requester locks again an entry that was created with
            /// multiple locking enabled.
            /// </summary>
            public void IncLockCounter()
            {
                LockCounter = LockCounter + 1;
            }
            /// <summary>
            /// InternalUnlock calls this only while the count is above 1; the last release removes
            /// the entry instead of lowering the count to 0.
            /// </summary>
            public void DecLockCounter()
            {
                LockCounter = LockCounter - 1;
            }

            /// <summary>
            /// For each history item it appends a line break, then the prefix on its own line, then
            /// the item text, so the prefix sits on the line above each change.
            /// </summary>
            public string History(string prefix)
            {
                StringBuilder sB = new StringBuilder();
                foreach (LockHistoryItem hI in mHistory)
                {
                    sB.AppendLine();
                    sB.AppendLine(prefix);
                    sB.Append(hI.Info);
                }
                return sB.ToString();
            }

        }

        /// <summary>
        /// Returns the live list itself, and the setter replaces it outright.
        /// </summary>
        [System.CLSCompliant(false)]
        public LinkedList <LockObject> LocksList
        {
            get
            {
                return mLocksList;
            }
            set
            {
                mLocksList = value;
            }
        }

        /// <summary>
        /// Shared by all instances and created by the first constructor call; each new instance
        /// writes one creation line to it.
        /// </summary>
        static LogFile LocksLog = null;
        /// <summary>
        /// Source of InstanceNumber. Each constructor takes the current value and then increments
        /// it, so the first instance is number 0.
        /// </summary>
        static int InstanceCounter = 0;

        int mInstanceNumber;
        public int InstanceNumber
        {
            get
            {
                return mInstanceNumber;
            }
        }

        /// <summary>
        /// All trace output goes to the "Logger.Lock" logger and is written only when that logger
        /// is enabled for Trace.
        /// </summary>
        private static readonly ILog ilog = LogManager.GetLogger("Logger.Lock");

        /// <summary>
        /// The provider this lock set belongs to. It is also what gets recorded in other providers'
        /// using lists and what UnlockAllLockedObjects unlocks with.
        /// </summary>
        ILockProvider mParent;

        /// <summary>
        /// Guards mLocksList. The lock and unlock operations and the queries on the list hold it
        /// while they read or change the list.
        /// </summary>
        Welrelia.Core.Common.Threading.Protector mMyProtector;
        /// <summary>
        /// Hands callers the same protector that the lock operations use.
        /// </summary>
        public Welrelia.Core.Common.Threading.Protect LockProtect
        {
            get
            {
                return mMyProtector.Protect;
            }
        }

        protected Welrelia.Core.Common.Threading.Protector Protector
        {
            get { return mMyProtector; }
        }


        /// <summary>
        /// parent must be non-null because its ToString names the protectors and the log id. With a
        /// parent whose ToString is "Doc" and instance number 2, Id becomes "Doc.Locks[2]", and the
        /// protectors are named "MO[Doc.Locks]" and "MO[Doc.Log.Locks]".
        /// </summary>
        public Locks(ILockProvider parent, CanLock canLock, OnUnlock onUnlock, CanLock canLockLater)
        {
            if (LocksLog == null)
            {
                LocksLog = new LogFile ("LocksLog.log", true);
            }

            mInstanceNumber = InstanceCounter;
            mParent = parent;

            mLocksList = new LinkedList<LockObject>();

            mMyProtector = new Welrelia.Core.Common.Threading.Protector("MO[" + parent.ToString() + ".Locks]",false);
            mLogProtector = new Welrelia.Core.Common.Threading.Protector("MO[" + parent.ToString() + ".Log.Locks]",false);

            WriteLogInfo("Locks Constructor ENTRY");

            InstanceCounter++;

            mCanLockHandler = canLock;
            mOnUnlockHandler = onUnlock;
            mCanLockLaterHandler = canLockLater;

            mUsingList = new LinkedList<ILockProvider>();

            StringBuilder sB = new StringBuilder();
            sB.Append(mParent.ToString()).Append(".Locks[").Append(mInstanceNumber.ToString()).Append("]");
            mStrLogId = sB.ToString();

            LocksLog.WriteLine(System.DateTime.Now.ToString() + "  " + this.ToString() + " created: Parent = " + mParent.ToString());

            WriteLogInfo("Locks Constructor EXIT");
        }
        /// <summary>
        /// Uses the runtime type, so an ExclusiveLocks instance reports its own full type name with
        /// the same instance number.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().ToString() + "[" + mInstanceNumber + "]";
        }

        public ILockProvider Parent
        {
            get
            {
                return mParent;
            }
        }

        // Another instance's Lock and UnLock call these, so the list takes its own lock rather
        // than this instance's protector.
        protected void StoreUsingInfo(ILockProvider lockedObject)
        {
            lock (mUsingList)
            {
                if (!mUsingList.Contains(lockedObject))
                {
                    mUsingList.AddLast(lockedObject);
                }
            }
        }

        /// <summary>
        /// Removes the provider if it is present. Another instance's InternalUnlock calls this only
        /// when the final entry for this parent is released, so a multiple lock still counted above
        /// 1 keeps the link.
        /// </summary>
        protected void DeleteUsingInfo(ILockProvider lockedObject)
        {
            lock (mUsingList)
            {
                if (mUsingList.Contains(lockedObject))
                {
                    mUsingList.Remove(lockedObject);
                }
            }
        }


        /// <summary>
        /// Releases this parent's locks on the providers it has locked by calling UnLock on each
        /// provider's Locks with Parent as the requester. Each call releases one entry or lowers
        /// one multiple-lock count, so a provider locked several times may still hold entries
        /// afterwards.
        /// </summary>
        public void UnlockAllLockedObjects()
        {
            using (Protector.Protect)
            {
                WriteLogInfo("ENTRY: UnlockAllLockedObjects");
                List<ILockProvider> usingList;
                // The list is copied first because each UnLock ends in DeleteUsingInfo on
                // Parent.Locks. When that is this instance, the copy keeps the enumeration away
                // from the shrinking list.
                lock (mUsingList)
                    usingList = new List<ILockProvider>(mUsingList);
                foreach (ILockProvider iLP in usingList)
                {
                    iLP.Locks.UnLock(Parent);
                }
                UpdateLogInfo();
                WriteLogInfo("EXIT:  UnlockAllLockedObjects");
            }
            // Raised after the protector is released, whether or not any provider was locked.
            OnUnlockEvent();
        }




		// requestingObject may be an ILockProvider
		// it's locks handler document the fact,
		// that the Object was locked
		// for reverting the link between the locks document them it self
		// because this may cause deadlock 
		// (the link could be needed to free the "child"Object)
		//
        public bool Lock(object requestingObject)
        {
            return Lock(requestingObject, false);
        }
        /// <summary>
        /// requestingObject must be non-null, because GetType is called on it. The result is false
        /// only when the CanLock handler refuses. Example: Lock(a, true) adds an entry with count 1
        /// and a second Lock(a) raises it to 2, while calling Lock(b) twice without multiple
        /// locking leaves two separate entries for b.
        /// </summary>
        public bool Lock(object requestingObject, bool enableMultipleLock)
        {
            bool blnRes = true;
            LockObject lockObject = null;
            Locks iLp;

            using (Protector.Protect)
            {
                Type tp = requestingObject.GetType();

                WriteLogInfo("ENTRY: Lock", requestingObject);

                if (mCanLockHandler != null)
                {
                    // With &=, the initial true is kept when no handler is set.
                    blnRes &= mCanLockHandler(requestingObject);
                }
                if (blnRes)
                {
                    // wir erlauben unter anderem das "mehrmalige" locken.
                    foreach (LockObject lO in mLocksList)
                    {
                        // The check reads the entry's own MultipleLock flag rather than the
                        // argument, so an entry created with multiple locking keeps absorbing
                        // repeat calls even when they pass false. There is no break, so every
                        // matching multiple-lock entry is raised.
                        if (lO.LockingObject == requestingObject
                            && lO.MultipleLock == true)
                        {
                            lockObject = lO;
                            lO.IncLockCounter();
                        }
                    }
                    if (lockObject == null)
                    {
                        // The link is recorded on the requester's own Locks before the entry is
                        // added, so that requester can later release it through
                        // UnlockAllLockedObjects.
                        if (requestingObject is ILockProvider)
                        {
                            iLp = (requestingObject as ILockProvider).Locks;
                            if (iLp != null)
                            {
                                iLp.StoreUsingInfo(this.Parent);
                            }
                        }

                        // The list change and the refresh of the cached Render and State strings
                        // happen together under the log protector.
                        using (mLogProtector.Protect)
                        {
                            lockObject = new LockObject(requestingObject, enableMultipleLock);
                            mLocksList.AddLast(lockObject);
                            UpdateLogInfo();
                        }

                        WriteLogInfo("Lock done");
                    }
                    else
                    {
                        WriteLogInfo("Already locked by ", requestingObject, "!");
                    }
                }
                else
                {
                    WriteLogInfo("Lock by ", requestingObject, " failed!\r\nAlready locked!");
                }

                WriteLogInfo("EXIT:  Lock(" 
                    , requestingObject
                    , ") = " + blnRes.ToString() 
                    );
            }

            // Raised after the protector is released, and only for a granted lock.
            if (blnRes)
            {
                OnLockEvent();
            }

            return blnRes;
        }

        /// <summary>
        /// Returns false and changes nothing when the requester has no entry.
        /// </summary>
        public bool UnLock(object requestingObject)
        {
            bool res = false;

            LockObject lockObject=null;

            using (Protector.Protect)
            {

                WriteLogInfo("ENTRY: UnLock", requestingObject);

                // There is no break: when several entries belong to the requester, the last one in
                // the list is released, and only that one per call.
                foreach (LockObject lO in mLocksList)
                {
                    if (lO.LockingObject == requestingObject)
                    {
                        lockObject = lO;
                    }
                }

                if (lockObject != null)
                {
                    InternalUnlock(lockObject);

                    WriteLogInfo("TRACE: Unlock(", requestingObject, ") synchronously done");
                    res = true;
                }
                else
                {
                    WriteLogInfo("Error: Object not in List!\r\nUnlock by ", requestingObject, " failed");
                }

                WriteLogInfo("EXIT:  UnLock", requestingObject);
            }
            
            // Raised after the protector is released, even when no entry was found.
            OnUnlockEvent();

            WriteLogInfo("EXIT:  UnLock", requestingObject);

            return res;
        }

        // aufruf nur in einem Monitor such System = parent
        private void InternalUnlock (LockObject lockedObject)
        {
            // A multiple-lock entry with a count above 1 only loses one count and stays in the
            // list. Every other entry is removed, its using link is dropped and the OnUnlock
            // handler is notified. Example: a count of 2 becomes 1 and the entry stays; the next
            // call, at count 1, removes it.
            if (lockedObject.MultipleLock && lockedObject.LockCounter > 1)
            {
                lockedObject.DecLockCounter(); // note the subtraction lockHandle= lockHandle - 1
            }
            else
            {
                // Mirrors the StoreUsingInfo step in Lock, and runs only when the entry actually
                // leaves the list.
                if (lockedObject.LockingObject is ILockProvider)
                {
                    Locks iLp;
                    iLp = (lockedObject.LockingObject as ILockProvider).Locks;
                    if (iLp != null)
                    {
                        iLp.DeleteUsingInfo(this.Parent);
                    }
                }

                using (mLogProtector.Protect)
                {
                    mLocksList.Remove(lockedObject);
                    UpdateLogInfo();
                }

                WriteLogInfo("Unlock done!");

                // The handler runs while the caller still holds the protector, after the entry has
                // already left the list.
                if (mOnUnlockHandler != null)
                {
                    mOnUnlockHandler(lockedObject.LockingObject);
                }
            }
        }

        /// <summary>
        /// Takes a LockObject passed as object and releases it under the protector; an argument of
        /// any other type makes the cast throw InvalidCastException.
        /// </summary>
        private void UnlockCallback (object requestingObject)
        {
            WriteLogInfo("ENTRY: UnlockCallback(", requestingObject, ")");

            using (Protector.Protect)
            {
                InternalUnlock ( (LockObject)requestingObject);
            }

            WriteLogInfo("EXIT:  UnlockCallback(", requestingObject, ")");
        }

        /// <summary>
        /// Expects a LockRequest and forwards its stored requester and Result to its stored
        /// SendResult delegate.
        /// </summary>
        private void NotifyRequestingObjectCallback(object lockResult)
        {
            LockRequest lr = lockResult as LockRequest;
            lr.SendResult(lr.RequestingObject, lr.Result);
        }

        bool rendering = false;
        public bool IsLocked
        {
            get
            {
                bool blnRes;

                using (Protector.Protect)
                {
                    // True while any entry remains, whatever its count.
                    blnRes = mLocksList.Count > 0;
                }

                if (!rendering)
                {
                    WriteLogInfo("IsLocked get", blnRes.ToString());
                }

                return blnRes;
            }
        }
        /// <summary>
        /// prüft, ob die Instanz von Objekt gelockt ist
        /// </summary>
        public bool IsLockedByObject(object requestingObject)
        {
            bool res;

            using (Protector.Protect)
            {
                res = false;

                WriteLogInfo("ENTRY: IsLockedByObject", requestingObject);

                // Matches any entry by reference, regardless of its count or multiple-lock flag.
                // ExclusiveLocks relies on this to let the current holder lock again.
                foreach (LockObject lO in mLocksList)
                {
                    if (lO.LockingObject == requestingObject)
                    {
                        res = true;
                        break;
                    }
                }

                WriteLogInfo("EXIT:  IsLockedByObject(",
                    requestingObject, ") = " + res.ToString());
            }
            return res;

        }

        /// <summary>
        /// Diagnostic text with one "Locked by" line per entry, followed by that entry's history
        /// with a three-space prefix, or "not locked" when the list is empty.
        /// </summary>
        public string LockInfo
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                using (Protector.Protect)
                {

                    if (mLocksList.Count > 0)
                    {
                        foreach (LockObject l in mLocksList)
                        {
                            sb.AppendLine();
                            sb.Append("Locked by ");
                            sb.Append(l.LockingObject.ToString());
                            sb.Append(l.History("   "));
                        }
                    }
                    else
                    {
                        sb.AppendLine();
                        sb.Append("not locked");
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// When the logger is enabled for Trace, the message is wrapped in a Render object that
        /// carries this instance under the name "this". It is then logged at Trace level through
        /// the hierarchy Logger, which accepts a message object.
        /// </summary>
        protected void WriteLogInfo(string msg)
        {
            if (ilog.Logger.IsEnabledFor(Level.Trace))
            {
                DRAVOLIO.XTrace.Rendering.Render rndr = new DRAVOLIO.XTrace.Rendering.Render("this", this);
                ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(Level.Trace, rndr.SetMessage(msg), null);
            }
        }

        /// <summary>
        /// The parameter is shown by its ILogObject Id when it has one and by ToString otherwise,
        /// so param must be non-null whenever Trace is enabled. The logged text is msg followed by
        /// the parameter in parentheses.
        /// </summary>
        protected void WriteLogInfo(string msg, object param)
        {
            if (ilog.Logger.IsEnabledFor(Level.Trace))
            {
                string paramInfo;

                if (param is ILogObject)
                {
                    paramInfo = (param as ILogObject).Id;
                }
                else
                {
                    paramInfo = param.ToString();
                }

                if (ilog.Logger.IsEnabledFor(Level.Trace))
                {
                    DRAVOLIO.XTrace.Rendering.Render rndr = new DRAVOLIO.XTrace.Rendering.Render("this", this);
                    ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(Level.Trace, rndr.SetMessage(msg + " (" + paramInfo + ")"), null);
                }
            }
        }
        /// <summary>
        /// Renders the parameter the same way, but joins the parts without separators, so msg and
        /// msg2 bring their own spacing, as in "Already locked by " + id + "!".
        /// </summary>
        protected void WriteLogInfo(string msg, object param, string msg2)
        {
            if (ilog.Logger.IsEnabledFor(Level.Trace))
            {
                string paramInfo;

                if (param is ILogObject)
                {
                    paramInfo = (param as ILogObject).Id;
                }
                else
                {
                    paramInfo = param.ToString();
                }

                if (ilog.Logger.IsEnabledFor(Level.Trace)) 
                {
                    DRAVOLIO.XTrace.Rendering.Render rndr = new DRAVOLIO.XTrace.Rendering.Render("this", this);
                    ((log4net.Repository.Hierarchy.Logger)ilog.Logger).Log(Level.Trace, rndr.SetMessage(msg + paramInfo + msg2), null);
                }
            }
        }
        /// <summary>
        /// Cached ILogObject texts: UpdateLogInfo rebuilds mStrLogRender and mStrLogState, and the
        /// constructor sets mStrLogId once.
        /// </summary>
        string mStrLogRender;
        string mStrLogState;
        string mStrLogId;
        /// <summary>
        /// A second protector, held only around list changes and the UpdateLogInfo call that
        /// follows each of them.
        /// </summary>
        private Welrelia.Core.Common.Threading.Protector mLogProtector;

        /// <summary>
        /// Rebuilds Render as "locked by" followed by one line per entry, using the ILogObject Id
        /// where there is one, and sets State from IsLocked. It runs after every list change, so
        /// the cached texts match the list. With no entries, Render is just "locked by" and State
        /// is "unlocked".
        /// </summary>
        private void UpdateLogInfo()
        {
            StringBuilder sB = new StringBuilder();
            sB.Append("locked by");

            ILogObject ilo;
            foreach (LockObject lObj in mLocksList)
            {
                ilo = lObj.LockingObject as ILogObject;
                if (ilo != null)
                    sB.Append( " \r\n").Append(ilo.Id);
                else
                    sB.Append(" \r\n").Append(lObj.LockingObject.ToString());
            }
            mStrLogRender = sB.ToString();
            mStrLogState = IsLocked ? "locked" : "unlocked";
        }

        #region ILogObject Members

        /// <summary>
        /// Virtual so ExclusiveLocks can report its own label.
        /// </summary>
        virtual public string Id
        {
            get { return mStrLogId; }
        }

        public string Render
        {
            get { return mStrLogRender; }
        }

        public string State
        {
            get { return mStrLogState; }
        }

        #endregion
    }


    /// <summary>
    /// A lock set that admits one requester at a time: the installed CanLock refuses anyone else
    /// while entries exist, but the current holder may lock again.
    /// </summary>
    public class ExclusiveLocks : Locks
    {
        // even if i'm not locked it may happen e.g. when i'm a wrapper object
        // that another object use my public methods
        // and I lock and calling an Evaluate that calls a derived method which locks
        // but Evaluate or GetArgValues
        // or other internal methods are not virtual to prevent derivation.

        private bool ExclusiveCanLock(object requestingObject)
        {
            // With a as holder, Lock(b) is refused because the list is non-empty and b has no
            // entry. Lock(a) passes, and with an empty list any requester passes.
            bool blnRes = true;

            if (this.IsLocked && !this.IsLockedByObject(requestingObject))
            {
                blnRes = false;
            }
            return blnRes;
        }
        /// <summary>
        /// Passes null for canLock because an argument to the base constructor cannot refer to this
        /// instance's method. The handler is installed in the body instead, before any Lock call
        /// can reach it.
        /// </summary>
        public ExclusiveLocks(ILockProvider parent, OnUnlock onUnlock, CanLock canLockLater)
            : base(parent, null, onUnlock, canLockLater)
        {
            WriteLogInfo("ExclusiveLocks Constructor ENTRY");
            this.CanLockHandler = ExclusiveCanLock;

            WriteLogInfo("Locks Constructor EXIT");
        }
        /// <summary>
        /// Built on each read from the parent and the instance number, e.g.
        /// "Doc.ExclusiveLocks[2]", rather than from the id cached by the base constructor.
        /// </summary>
        override public string Id
        {
            get
            {
                StringBuilder sB = new StringBuilder();
                sB.Append(Parent.ToString()).Append(".ExclusiveLocks[").Append(InstanceNumber.ToString()).Append("]");

                return sB.ToString();
            }
        }
    }
}
