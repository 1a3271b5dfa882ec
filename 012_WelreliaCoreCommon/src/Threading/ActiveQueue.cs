namespace Welrelia.Core.Common.Threading {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using Welrelia.Core.Common;
  using Welrelia.Core.Common.Threading;
  using Welrelia.Core.Common.Logging;
  using log4net;
  using DRAVOLIO.XTrace.Rendering;

  /// <summary>
  /// Implements an queue with a background thread that reacts on enqueued items.
  /// </summary>
  /// <threadsafety static="true" instance="true"/>
  /// <seealso cref="Welrelia.Core.Common.Threading.BackgroundThreadController">Welrelia.Core.Common.Threading.BackgroundThreadController Class</seealso>
  /// <preliminary/>
  [CLSCompliant(false)]
  public class ActiveQueue <T>: ILogObject {
    private static readonly ILog IlogEnqueue = LogManager.GetLogger("Application.ActiveQueue.Enqueue");
    private static readonly ILog IlogDone = LogManager.GetLogger("Application.ActiveQueue.Done");
    private static readonly ILog IlogWork = LogManager.GetLogger("Application.ActiveQueue.Work");

    #region private members

    [NonSerialized]
    private readonly Event mQueueEvent = new Event("ActiveQueue", false, true);

    private readonly Queue mQueue = Queue.Synchronized(new Queue());

    internal BackgroundThreadController mThreadController;

    #endregion

    static ActiveQueue () {
      DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(ActiveQueue<T>), typeof(ActiveQueueRenderer<T>));
    }

    //========================================================================
    // Use the default constructor
    public ActiveQueue() : this(null, ThreadPriority.Normal) {}

    //========================================================================
    // Use the default priority
    public ActiveQueue(string queueName) : this(queueName, ThreadPriority.Normal) {}

    //========================================================================
    // Clears the whole queue
    public void Clear () {
      mQueue.Clear();
    }

    //========================================================================
    // Use this constructor to tweak the whole internal thread stuff.
    public ActiveQueue(string queueName, ThreadPriority priority) {
      // now we create our controller
      mThreadController = new BackgroundThreadController(priority);
      // now we create our background job and register our exception handler
      mThreadController.BackgroundJob = new ActiveQueueJob(this);
      mThreadController.RegisterExceptionHandler(new ActiveQueueExceptionHandler(this));
      
      if (queueName != null) {
        mThreadController.Name = queueName;
      }
      // now we start our internal thread
      mThreadController.Start();
    }

    /// <summary> 
    /// Gets or sets the name of the queue.
    /// </summary>
    public string Name {
      get {
        return mThreadController.Name;
      }
      set {
        mThreadController.Name = value;
      }
    }

    /// <summary>
    /// Forces immediate stop the background thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Abort() {
      mThreadController.ForceStop();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Enqueue(T item) {
      Trace.Assert(Enqueued != null, "ActiveQueue: Item enqueued without registration of listeners!");

      // don't enqueue null because Dequeue from mQueue will deliver null on empty queue.
      Trace.Assert(!Equals(item, default(T)), "ActiveQueue: Null item was handed over to queue!");

      mQueue.Enqueue(item);
      mQueueEvent.Set();

      IlogEnqueue.Debug(new Render(new Render[] { new Render("this", this), new Render("item", item) }).SetMessage("Item enqueued at: " + DateTime.Now.Millisecond));
    }

    /// <summary>
    /// Return the number of items in the queue.
    /// </summary>
    public int Count {
      get {
        return mQueue.Count;
      }
    }

    /// <summary>
    /// Retrieve the pending items in the queue without pulling them from the queue.
    /// </summary>
    public List<T> Pending {
      get {
        List<T> result = new List<T>();
        foreach (T item in mQueue.ToArray()) {
          result.Add((T) item);
        }
        return result;
      }
    }

    public delegate void ItemEnqueued (T item);

    public event ItemEnqueued Enqueued;

    #region ILogObject Members

    string ILogObject.Id {
      get {
        return Name;
      }
    }

    string ILogObject.State {
      get {
        return mQueue.Count + " Items in queue.";
      }
    }

    string ILogObject.Render {
      get {
        return "";
      }
    }

    public Type ItemType {
      get { return typeof (T); }
    }

    #endregion

    /// <summary>
    /// Implements a default exception handler.
    /// </summary>
    private class ActiveQueueExceptionHandler : IBackgroundJobExceptionHandler {
      private readonly ActiveQueue<T> mActiveQueue;

      public ActiveQueueExceptionHandler (ActiveQueue<T> activeQueue) {
        mActiveQueue = activeQueue;
      }

      public bool CanHandleException(Exception exception) {
        return true;
      }

      /// <summary>
      /// This handler method raises an exception event using <see cref="ExceptionProcessing"/> and logs the exception using log4net.
      /// </summary>
      /// <param name="exception"></param>
      public void HandleException(Exception exception) {
        ILog logger = LogManager.GetLogger("Application.ActiveQueueExceptionHandler");
        logger.Warn(new Render("mActiveQueue", mActiveQueue).SetMessage("Exception within Queue Worker Thread"), exception);
        ExceptionProcessing.RaiseExceptionEvent(mActiveQueue, exception);
      }
    }

    /// <summary>
    /// Implements the the ActiveQueue job.
    /// </summary>
    private class ActiveQueueJob : IBackgroundJob, ISimpleBackgroundJob {
      private readonly ActiveQueue<T> mActiveQueue;

      public ActiveQueueJob (ActiveQueue<T> activeQueue) {
        mActiveQueue = activeQueue;
      }

      public bool Done {
        get {
          bool result;
          try {
            // items left behind by a pass that ended with an exception are worked on at once
            result = mActiveQueue.mQueue.Count == 0 && !mActiveQueue.mQueueEvent.WaitOne();
          } catch (Exception e) {
            IlogDone.Warn("Exception during mActiveQueue.mQueueEvent.WaitOne:", e);
            throw;
          }
          if (result) {
            IlogDone.Info("UNEXPECTED RETURN FALSE FROM WAITONE()");
          }
          return result;
        }
      }

      public void PrepareToStop() {
      }

      public void Start() {
      }

      public void Stop() {
      }

      public void Destroy() {
      }

      public void Create(IBackgroundJobContext jobContext) {
      }

      public void Work() {
        while (mActiveQueue.mQueue.Count > 0) {
          object item;
          lock (mActiveQueue.mQueue.SyncRoot) {
            if (mActiveQueue.mQueue.Count == 0) {
              break;
            }
            item = mActiveQueue.mQueue.Dequeue();
          }
          Trace.Assert(item != null, "ActiveQueue: Null item was contained in queue! Queue lenght was " + mActiveQueue.mQueue.Count);

          IlogWork.Debug(new Render(new Render[] { new Render("mActiveQueue", mActiveQueue), new Render("item", item) }).SetMessage("Item dequeued at: " + DateTime.Now.Millisecond));
          if (mActiveQueue.Enqueued != null) {
            mActiveQueue.Enqueued((T)item);
          }
        }
      }
    }
  }
}
