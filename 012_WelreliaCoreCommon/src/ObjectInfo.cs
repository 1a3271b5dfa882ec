using System;
using System.Diagnostics;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Information about an object
    /// </summary>
    public class ObjectInfo
    {
        /// <summary>
        /// mReference
        /// </summary>
        private WeakReference mReference;

        /// <summary>
        /// mType
        /// </summary>
        private Type mType;

        /// <summary>
        /// mHashCode
        /// </summary>
        private int mHashCode;

        /// <summary>
        /// mEventHandlersSnapshot
        /// </summary>
        private int mEventHandlersSnapshot;

        /// <summary>
        /// mStackTrace
        /// </summary>
        private StackTrace mStackTrace;

        /// <summary>
        /// mRegistrationTimeStamp
        /// </summary>
        private DateTime mRegistrationTimeStamp;

        /// <summary>
        /// ObjectInfo
        /// </summary>
        /// <param name="instance">Object</param>
        internal ObjectInfo(Object instance)
        {
            mReference = new WeakReference(instance);
            if (instance != null)
            {
                mType = instance.GetType();
                mHashCode = instance.GetHashCode();
            }
            mRegistrationTimeStamp = DateTime.Now;
        }

        /// <summary>
        /// Reference
        /// </summary>
        public WeakReference Reference
        {
            get { return mReference; }
        }

        /// <summary>
        /// ObjectType
        /// </summary>
        public Type ObjectType
        {
            get { return mType; }
        }

        /// <summary>
        /// EventHandlersSnapshot
        /// </summary>
        public int EventHandlersSnapshot
        {
            get { return mEventHandlersSnapshot; }
            set { mEventHandlersSnapshot = value; }
        }

        /// <summary>
        /// StackTrace
        /// </summary>
        public StackTrace StackTrace
        {
            get { return mStackTrace; }
            internal set { mStackTrace = value; }
        }

        /// <summary>
        /// RegistrationTimeStamp
        /// </summary>
        public DateTime RegistrationTimeStamp
        {
            get { return mRegistrationTimeStamp; }
        }
    }
}
