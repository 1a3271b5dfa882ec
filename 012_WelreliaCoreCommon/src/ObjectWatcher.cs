namespace Welrelia.Core.Common {

  using System;
  using System.Collections.Generic;
using System.Windows.Forms;
using Welrelia.Core.Common.Threading;
  using Welrelia.Core.Common;
  using System.Diagnostics;

  /// <summary>
  /// This class supports to check if an object has terminated.
  /// </summary>
  public class ObjectWatcher
  {
    #region declaration

    /// <summary>
    /// Used to update the watcher
    /// </summary>
    class ObjectWatcherManager
    {
      DateTime mLastTime = new DateTime();
      private Welrelia.Core.Common.Threading.ActiveQueue<object> runUpdate = new Welrelia.Core.Common.Threading.ActiveQueue<object>();

      internal ObjectWatcherManager()
      {
        System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
        mLastTime = System.DateTime.Now;
        runUpdate.Enqueued += new ActiveQueue<object>.ItemEnqueued(Update);
      }
      void Application_Idle(object sender, EventArgs e)
      {
        TimeSpan diff = System.DateTime.Now.Subtract(mLastTime);
        if (diff.TotalMinutes > 2)
        {
          runUpdate.Enqueue(new object());
          mLastTime = System.DateTime.Now;
        }
      }
      void Update(object o)
      {
        ObjectWatcher.RemoveInfosOfNotLivingObjects();
      }
    }


    static Protector mProtector = new Protector(true);
    static List<ObjectInfo> mRegisteredObjects = new List<ObjectInfo>();
    static ObjectWatcherManager mManager = new ObjectWatcherManager();
    static int mNumberOfObjectsTotal = 0;

        /// <summary>
        /// This is a subclass for the special information of instances of a certain type
        /// </summary>
        public class InstancesTypeInfo
        {
          private int mInstancesAlive;
          private System.Type mType;
          private int mInstancesNotAlive;
          private bool mTraceCallStack;

          internal InstancesTypeInfo(System.Type t)
          {
            this.mType = t;
            this.mInstancesAlive = 0;
            this.mInstancesNotAlive = 0;
          }

          /// <summary>
          /// number of instances of this type that are still alive
          /// </summary>
          public int InstancesAlive
          {
            get { return this.mInstancesAlive; }
            internal set { this.mInstancesAlive = value; }
          }

          /// <summary>
          /// number of instances of this type that are not alive
          /// </summary>
          public int InstancesNotAlive
          {
            get { return this.mInstancesNotAlive; }
            internal set { this.mInstancesNotAlive = value; }
          }

          /// <summary>Returns the type that this structure contains information about.</summary>
          public System.Type Type
          {
            get { return this.mType; }
          }

          /// <summary>
          /// do call traces when instances are registered
          /// </summary>
          public bool TraceCallStack
          {
            get { return mTraceCallStack; }
            set { mTraceCallStack = value; }
          }
        }

        private static Dictionary<System.Type, InstancesTypeInfo> mTypeInfos = new Dictionary<System.Type, InstancesTypeInfo>();
    #endregion

    /// <summary>
    /// Give an object under the aspects of terminating knowledge
    /// </summary>
    public static void Register(object instance)
    {
      if (instance == null) return;

      using (Protect p = Protector.Protect)
      {
        System.Type objectType = instance.GetType();
        mNumberOfObjectsTotal++;

        // register the type if we haven't already
        if (!mTypeInfos.ContainsKey(objectType))
        {
          InstancesTypeInfo ti = new InstancesTypeInfo(objectType);
          mTypeInfos.Add(objectType, ti);
        }

        InstancesTypeInfo instanceTypeInfo = mTypeInfos[objectType];
        instanceTypeInfo.InstancesAlive += 1;
        
        ObjectInfo info = new ObjectInfo(instance);
        
        if (instanceTypeInfo.TraceCallStack)
        {
          // the callstack is also inserted on demand
          StackTrace trace = new StackTrace(true);
          info.StackTrace = trace;
        }
        
        mRegisteredObjects.Add(info);
      }
    }

    /// <summary>
    /// Gets the type information of the watched instances.
    /// </summary>
    public static Dictionary<System.Type, InstancesTypeInfo> InstanceTypeInfos
    {
      get { return ObjectWatcher.mTypeInfos; }
    }

    /// <summary>
    /// Gets the number of objects being watched.
    /// </summary>
    public static int NumberOfRegisteredObjects
    {
      get { return mRegisteredObjects.Count; }
    }

    /// <summary>
    /// Gets the amount of objects registered during runtime
    /// </summary>
    public static int NumberOfObjectsTotal
    {
      get { return mNumberOfObjectsTotal; }
    }

    /// <summary>
    /// Query information about the <paramref name="index"/>th registered object.
    /// When using this, don't forget the object may be contain a <c>null</c> reference.
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static ObjectInfo GetObjectInfo(int index)
    {
      using (Protect p = Protector.Protect)
      {
        if (index >= mRegisteredObjects.Count) return null;
        return mRegisteredObjects[index];
      }
    }
    private static void RemoveInfosOfNotLivingObjects()
    {
      using (Protect p = Protector.Protect)
      {
        // iterate from end to start and remove not alive objects from the list
        for (int i = mRegisteredObjects.Count - 1; i >= 0; i--)
        {
          ObjectInfo info = mRegisteredObjects[i];
          if (info == null || !info.Reference.IsAlive)
          {
            mRegisteredObjects.RemoveAt(i);
            if (info != null && mTypeInfos.ContainsKey(info.ObjectType))
            {
              InstancesTypeInfo ti = mTypeInfos[info.ObjectType];
              ti.InstancesAlive -= 1;
              ti.InstancesNotAlive += 1;
            }
          }
        }
      }
    }

    private static Protector Protector
    {
      get { return mProtector; }
    }
  }
}
