/*
 * Holds a read-only snapshot of one monitor's state as plain strings. The id, owning thread, lock
 * count, state, resource and the success and fail counters are set once by the constructor and
 * only read afterwards.
 */
using System;

namespace Welrelia.Core.Common.Threading
{
    public class MonitorStateInfo
    {
        private string mId;
        private string mOwningThread;
        private string mLockCount;
        private string mState;
        private string mResource;

        private string mSuccessCounter;
        private string mFailCounter;

        /// <summary>
        /// Values are stored exactly as given, with no parsing or null checks.
        /// </summary>
        public MonitorStateInfo(string id, string owningThread, string lockCount, string state, string resource, string successCount, string failCount)
        {
            this.mId = id;
            this.mOwningThread = owningThread;
            this.mLockCount = lockCount;
            this.mState = state;
            this.mResource = resource;

            this.mSuccessCounter = successCount;
            this.mFailCounter = failCount;
        }

        public string Id
        {
            get { return mId; }
        }

        public string OwningThread
        {
            get { return mOwningThread; }
        }

        public string LockCount
        {
            get { return mLockCount; }
        }

        public string State
        {
            get { return mState; }
        }

        public string Resource
        {
            get { return mResource; }
        }

        public string SuccessCounter
        {
            get { return mSuccessCounter; }
        }

        public string FailCounter
        {
            get { return mFailCounter; }
        }

        public override String ToString()
        {
            // LockCount is the only value left unquoted, and null fields print as empty text. For
            // example, ("M1","T5","2","Locked","Db","10","0") gives Id="M1" LockCount=2
            // OwningThread="T5" State="Locked" Resource="Db" Success="10" Fail="0".
            return "Id=\"" + mId + "\" LockCount=" + mLockCount + " OwningThread=\"" + mOwningThread + "\" State=\"" + mState + "\" Resource=\"" + mResource + "\" Success=\"" + mSuccessCounter + "\" Fail=\"" + mFailCounter + "\"";
        }
    }
}
