using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// ThreadManager class. Static class that stores basic thread information.
    /// </summary>
    public static class ThreadManager
    {
        /// <summary>
        /// The instance that controls synchronized access to this class.
        /// </summary>
        private static Protector mProtector = new Protector(false);

        /// <summary>
        /// The internal storage.
        /// </summary>
        private static List<ManagedThread> _threads = new List<ManagedThread>();

        /// <summary>
        /// Measures the processor time used by the current process.
        /// </summary>
        private static PerformanceCounter _performanceCounter = new PerformanceCounter("Process", "% Processor Time", Process.GetCurrentProcess().ProcessName);

        #region Methods

        /// <summary>
        /// Returns the current thread id using the native Win32 API.
        /// </summary>
        /// <returns>The current thread id.</returns>
        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// Adds a new thread to the internal storage. Only when the thread name does not already exist.
        /// </summary>
        /// <param name="name">The thread name.</param>
        /// <param name="threadId">The thread id.</param>
        public static void Add(string name, int threadId)
        {
            using (mProtector.Protect)
            {
                if (string.IsNullOrEmpty(name))
                    name = "(n/a)";

                ManagedThread managedThread = new ManagedThread(name, threadId);
                bool nameExists = false;

                foreach (ManagedThread thread in _threads)
                {
                    if (thread.Name == name)
                    {
                        nameExists = true;
                        break;
                    }
                }

                if (nameExists == false)
                    _threads.Add(managedThread);
            }
        }

        /// <summary>
        /// Gets the list of all threads currently stored.
        /// </summary>
        /// <value>The list of all threads currently stored.</value>
        public static List<ManagedThread> Threads
        {
            get
            {
                using (mProtector.Protect)
                {
                    return new List<ManagedThread>(_threads);
                }
            }
        }

        /// <summary>
        /// Gets the total processor time spent in all threads that are currently stored.
        /// </summary>
        /// <returns>The total processor time spent in all threads that are currently stored.</returns>
        public static TimeSpan GetTotalThreadProcessorTime()
        {
            using (mProtector.Protect)
            {
                TimeSpan total = new TimeSpan(0L);

                foreach (ManagedThread thread in _threads)
                {
                    total += thread.ProcessorTime;
                }

                return total;
            }
        }

        /// <summary>
        /// Gets the total processor time spent in all threads that are currently stored. Recalculated to a rounded number to two decimals.
        /// </summary>
        /// <returns>The total processor time spent in all threads that are currently stored.</returns>
        public static string GetTotalThreadProcessorPercentage()
        {
            using (mProtector.Protect)
            {
                float total = 0f; string itemPercentage;

                foreach (ManagedThread thread in _threads)
                {
                    itemPercentage = thread.ProcessorPercentage;
                    total += float.Parse(itemPercentage.Substring(0, itemPercentage.Length - 1));
                }

                return Math.Round(total, 2) + "%";
            }
        }

        /// <summary>
        /// The percentage of time spent running the process.
        /// </summary>
        /// <returns>The percentage of time spent running the process.</returns>
        public static float GetProcessPercentage()
        {
            return _performanceCounter.NextValue();
        }

        /// <summary>
        /// Updates the first stored thread.
        /// </summary>
        public static void Update()
        {
            if (_threads.Count > 0)
                _threads[0].Update();
        }

        #endregion
    }
}
