using System;

namespace Butler.Core.Util
{
    /// <summary>
    /// This class provides access to a syncronized code section.
    /// </summary>
    public class Protect : IDisposable
    {
        /// <summary>
        /// The lock manager
        /// </summary>
        private object mMonitor;

        /// <summary>
        /// Initializes a new instance of the <see cref="Protect"/> class.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        internal Protect(object monitor)
        {
            mMonitor = monitor;
            System.Threading.Monitor.Enter(mMonitor);
        }

        void IDisposable.Dispose()
        {
            System.Threading.Monitor.Exit(mMonitor);
        }
    }
}
