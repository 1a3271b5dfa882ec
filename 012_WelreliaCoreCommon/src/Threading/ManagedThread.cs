/*
 * Tracks one thread of the current process by id and reports its processor time, its share of the
 * process's processor time, and that share scaled by a process-wide figure. Every accessor runs
 * inside a using block on mProtector.Protect, one static instance shared by all ManagedThread
 * objects. Percentages travel as strings ending in '%', so AbsoluteProcessorPercentage and
 * CompareTo strip the last character and parse the rest back to a float. Update must run before
 * AbsoluteProcessorPercentage is read, because it fills a static field shared by all instances.
 */
using System;
using System.Diagnostics;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// Wrapper for managing threads either created by native code 
    /// or managed code
    /// </summary>
    public class ManagedThread : IComparable
    {
#pragma warning disable
        private static Protector mProtector = new Protector(false);
#pragma warning restore
        private string _name;
        /// <summary>
        /// Static, so one Update call sets the scale for every ManagedThread; it stays 0 until the
        /// first call.
        /// </summary>
        private static float _absolutePercentage;

        private ProcessThread _thread;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                using (mProtector.Protect)
                {
                    return _name;
                }
            }
            set
            {
                using (mProtector.Protect)
                {
                    _name = value;
                }
            }
        }

        public TimeSpan ProcessorTime
        {
            get
            {
                using (mProtector.Protect)
                {
                    // If the constructor found no thread with the given id, _thread is null and
                    // the catch returns a zero span.
                    try
                    {
                        return _thread.TotalProcessorTime;
                    }
                    catch
                    {
                        return new TimeSpan(0);
                    }
                }
            }
        }
        /// <summary>
        /// Percentage of processor time
        /// </summary>
        public string ProcessorPercentage
        {
            get
            {
                using (mProtector.Protect)
                {
                    try
                    {
                        double total;
                        using (Process current = Process.GetCurrentProcess())
                            total = current.TotalProcessorTime.Ticks;
                        if (total == 0)
                            return 0 + "%";
                        // Worked example: a process total of 2,000,000 ticks and a thread total of
                        // 500,000 ticks give 100 / 2,000,000 * 500,000 = 25, returned as "25%".
                        double own = _thread.TotalProcessorTime.Ticks;
                        return Math.Round(100 / total * own, 2) + "%";
                    }
                    catch
                    {
                        return 0 + "%";
                    }
                }
            }
        }

        public void Update()
        {
            _absolutePercentage = ThreadManager.GetProcessPercentage();
        }

        /// <summary>
        /// Absolute processor percentage
        /// </summary>
        public string AbsoluteProcessorPercentage
        {
            get
            {
                using (mProtector.Protect)
                {
                    string relativePercentage = ProcessorPercentage;
                    float relative = float.Parse(relativePercentage.Substring(0, relativePercentage.Length - 1));
                    // Example: a relative 25 and a stored process percentage of 40 give 25 * 40 /
                    // 100 = 10, returned as "10%".
                    return Math.Round((relative * _absolutePercentage) / 100, 2) + "%";
                }
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        internal ManagedThread(string name, int threadId)
        {
            using (mProtector.Protect)
            {
                _name = name;
                //get the thread in this process
                foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
                {
                    if (thread != null && thread.Id == threadId)
                    {
                        _thread = thread;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Orders by descending processor percentage: the busier thread returns -1, so a sort puts
        /// it first. obj must be a ManagedThread, otherwise the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            int ret;
            using (mProtector.Protect)
            {
                string relativePercentage = this.ProcessorPercentage;
                string relativePercentage2 = ((ManagedThread)obj).ProcessorPercentage;
                float this_processorPercentage = float.Parse(relativePercentage.Substring(0, relativePercentage.Length - 1));
                float obj_processorPercentage = float.Parse(relativePercentage2.Substring(0, relativePercentage2.Length - 1));

                if (this_processorPercentage < obj_processorPercentage)
                    ret = 1;
                else if (this_processorPercentage == obj_processorPercentage)
                    ret = 0;
                else
                    ret = -1;
            }
            return ret;
        }
    }
}
