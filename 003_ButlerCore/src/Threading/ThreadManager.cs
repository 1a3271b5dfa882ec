using System;
using System.Collections.Generic;
using System.Threading;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Threading
{
    /// <summary>
    /// This class is a Singleton class, managing Threads
    /// </summary>
    public class ThreadManager
    {
        #region svariables

        bool shutdown = false;

        /// <summary>
        /// Infoclass for the threadFunction
        /// </summary>
        class ThreadStartInfo
        {
            public ParameterizedThreadStart thStart;
            public object o;
            public string name;
          
        }

        #endregion

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static ThreadManager Instance
        {
            get
            {
                return mInstance;
            }
        }

      

        /// <summary>
        /// This dictionary contains currently active threads
        /// </summary>
        Dictionary<ThreadStartInfo, Thread> mThreads = new Dictionary<ThreadStartInfo, Thread>();

      /// <summary>
      /// This dictionary contains the mode
      /// </summary>
        Dictionary<Thread, ThreadType> mMode = new Dictionary<Thread, ThreadType>();


        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadManager"/> class.
        /// </summary>
        private ThreadManager() { }


        /// <summary>
        /// Creates the specified name.
        /// </summary>
        /// <param name="name">The name for the debugger.</param>
        /// <param name="thStart">The Funtion the thread should execute.</param>
        /// <returns>the thread created</returns>
        public Thread Create(string name, ParameterizedThreadStart thStart,ThreadType mode,object data)
        {
            ThreadStartInfo info = new ThreadStartInfo();
            info.thStart = thStart;
            info.o = data;
            info.name = name;

            // create the Thread
            ParameterizedThreadStart o = new ParameterizedThreadStart(ThreadFunction);
            Thread thread = new Thread(o);

            // lock
           
            lock (mThreads)
            {
                // save the data
                mThreads.Add(info, thread);
                mMode.Add(thread, mode);
            }

            // start the thread
            thread.IsBackground = true; // important for shutdown
            thread.Start(info);

            return thread;
        }

        /// <summary>
        /// Stops all threads
        /// Should called, that shutdownflag is set
        /// </summary>
        public void StopAll()
        {
            // loock
            lock (mThreads)
            {
                shutdown = true;

                foreach (Thread t in mThreads.Values)
                {
                    if(mMode[t]!= ThreadType.Root)
                        t.Abort();
                }
            }
        }

        public void Dispose()
        {
            // loock
            lock (mThreads)
            {
                shutdown = true;

                foreach (Thread t in mThreads.Values)
                {
                        t.Abort();
                }
            }
        }

        /// <summary>
        /// This function is used from the MMI to handle standby.
        /// </summary>
        public void SuspendAllWorker()
        {
            // look for activ threads
            lock (mThreads)
            {
                // suspend all
                foreach (Thread t in mThreads.Values)
                {
                        if(mMode[t]==ThreadType.Worker)
                        t.Suspend();
                }
            }
        }

        /// <summary>
        /// This function is used from the MMI to handle standby.
        /// </summary>
        public void ResumeAllWorker()
        {
            // look for activ threads
            lock (mThreads)
            {
                // resume all
                foreach (Thread t in mThreads.Values)
                {
                    if (mMode[t] == ThreadType.Worker && (t.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                        t.Resume();
                }
            }
        }

        /// <summary>
        /// This is the main function of the thread
        /// It handles Exceptions and remove the thread from list
        /// </summary>
        /// <param name="o">ThreadStartInfo, containg the data from the created thread</param>
        private void ThreadFunction(object o)
        {
            // get the Threadinfo
            ThreadStartInfo info = (ThreadStartInfo)o;
            Thread.CurrentThread.Name = info.name;
            LogHandler.Instance.LogMessage(info.name + ":Started");
            try
            {
                // execute thread
                info.thStart(info.o);
            }
            catch (ThreadAbortException tae)
            {
                // maybe main thread is stopped?
                if (!shutdown)
                {
                    // we can handle it, here - we shouldnt let the thread exit
                    Thread.ResetAbort();
                    LogHandler.Instance.LogFatal(info.name + ":Thread Abort", tae);
                }
                else
                    // thread was stopped by shutdown
                    LogHandler.Instance.LogMessage(info.name + ":Stopped");
            }
            catch (Exception e)
            {
                LogHandler.Instance.LogFatal(info.name + ": unhandled exception", e);
            }
            finally
            {
                lock (mThreads)
                {
                    // remove from list
                    mThreads.Remove(info);
                    mMode.Remove(Thread.CurrentThread);

                    // for internal checks
                    if (mThreads.Count == 0)
                        shutdown = false;
                }
            }

        }

        private static ThreadManager mInstance=new ThreadManager();
    }
}
