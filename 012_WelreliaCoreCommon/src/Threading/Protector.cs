/*
 * Wraps a MonitorObject so that code regions can be guarded with using over a fresh Protect value,
 * and keeps a static registry of weak references to all live protectors created with useAlways
 * true. The registry lets Protectors report the monitor state of each one, and the finalizer
 * removes an instance's entry once it is collected. With useAlways false no monitor is made and
 * the instance is not registered, so Protect receives a null monitor.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// This class can be used to protect code fragments using statement. 
    /// </summary>
    /// <example>using(myProtector.Protect) {...}</example>
    /// <seealso cref="System.Threading.Monitor">Monitor.Enter</seealso>
    public class Protector
    {
        /// <summary>
        /// This creates a Protector that can be used without creating a monitor object 
        /// </summary>
        /// <param name="useAlways"></param>
        public Protector(bool useAlways)
        {
            // Set before init because init reads it to decide whether to register.
            mUseInAnyCase = useAlways;
            init();
            mMonitor = mUseInAnyCase ? new MonitorObject() : null;
        }

        /// <summary>
        /// This is the standard constructor that creates a  Protector with a monitor object.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="useAlways"></param>
        public Protector(object o, bool useAlways)
        {
            mUseInAnyCase = useAlways;
            init();
            mMonitor = mUseInAnyCase ? new MonitorObject(o) : null;
        }

        /// <summary>
        /// This is the standard constructor that creates a Protect object with a monitor object.
        /// The given name is assigned to the monitor object.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="useAlways"></param>
        public Protector(string name, bool useAlways)
        {
            mUseInAnyCase = useAlways;
            init();
            mMonitor = mUseInAnyCase ? new MonitorObject(name) : null;
        }

        /// <summary>
        /// Runs on the finalizer thread and locks the shared list; for an unregistered instance
        /// mProtectorsEntry is null, and Remove finds nothing.
        /// </summary>
        ~Protector()
        {
            lock (mProtectors)
                mProtectors.Remove(mProtectorsEntry);
        }

        public MonitorStateInfo MonitorStateInfo
        {
            get
            {
                // Null when the protector was created with useAlways false.
                if (mMonitor != null)
                    return mMonitor.MonitorStateInfo;
                return null;
            }
        }

        /// <summary>
        /// This method yields a Protect object which can be used to set up a region of code that is protected
        /// ussing the current Protector instance.
        /// </summary>
        /// <example>
        /// <code>using( lockInstance.Protect )
        /// {
        ///   //perform some space-saving stunts here
        /// }
        /// </code>
        /// </example>
        public Protect Protect
        {
            // Each access builds a new Protect from the current monitor and flag, so every using
            // statement gets its own Protect.
            get { return new Protect(mMonitor, mUseInAnyCase); }
        }

        /// <summary>
        /// Holds weak references so that being listed here does not keep a protector alive.
        /// </summary>
        private static List<WeakReference> mProtectors = new List<WeakReference>();

        /// <summary>
        /// This returns a list of all protector objects that are allocated. You may use this
        /// to obtain information about the protector objects currently created. 
        /// (The information includes the locking statuses of all protector objects.)
        /// </summary>
        public static List<MonitorStateInfo> Protectors
        {
            get
            {
                var result = new List<MonitorStateInfo>();
                lock (mProtectors)
                    foreach (var item in mProtectors)
                        try
                        {
                            // Entries whose target has been collected give null and throw here;
                            // the catch skips them, so the result can be shorter than the list.
                            result.Add((item.Target as Protector).MonitorStateInfo);
                        }
                        catch
                        {
                        }
                return result;
            }
        }

        private void init()
        {
            if (!mUseInAnyCase)
                return;
            lock (mProtectors)
            {
                // The entry is kept so that the finalizer can remove exactly this reference.
                mProtectorsEntry = new WeakReference(this);
                mProtectors.Add(mProtectorsEntry);
            }
        }

        /// <summary>
        /// The Name of this monitor object (this is simply a convenience feature, if
        /// you are using this, the given string must be unique for each instance of the
        /// Protector class).
        /// </summary>
        public string Name
        {
            get
            {
                if (mMonitor != null)
                    return mMonitor.Name;
                // Returns the text "null" when there is no monitor, and the setter then does
                // nothing.
                return "null";
            }
            set
            {
                if (mMonitor != null)
                    mMonitor.Name = value;
            }
        }

        private MonitorObject mMonitor;
        private WeakReference mProtectorsEntry;
        private bool mUseInAnyCase;
    }
}
