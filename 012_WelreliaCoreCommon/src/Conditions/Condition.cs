/*
 * Base of a condition tree: each node evaluates its own test, then runs its success or failure
 * operations. When its own test passes, it defers the final result to an optional chained child
 * condition. Fulfilled holds the whole chain's last result and PartFulfilled only the node's own
 * test; each is cached after the first Check and raises ConditionStateChanged, with null
 * EventArgs, when it changes. Parent links are kept by the ChildCondition setter and by the
 * composite and negated wrappers.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Conditions
{
  public abstract class Condition
  {
    #region Member variables
    private Condition mChildCondition = null;
    private Condition mParent = null;
    private List<ConditionOperation> mListSuccesOperations;
    private List<ConditionOperation> mListFailedOperations;
    private bool? mFulfilled;
    private bool? mPartFulfilled;
    private string mInformation;
    public event EventHandler ConditionStateChanged;

    #endregion

    #region Ctor
    protected Condition()
    {
      mListSuccesOperations = new List<ConditionOperation>();
      mListFailedOperations = new List<ConditionOperation>();
    }
    #endregion

    #region Properties

    public Condition Parent
    {
      get { return mParent; }
      internal set { mParent = value; }
    }

    public Condition ChildCondition
    {
      get { return mChildCondition; }
      set
      {
        // Detaches the previous child before linking the new one, so a replaced condition no
        // longer points back here.
        if (mChildCondition != null)
        {
          mChildCondition.Parent = null;
        }
        mChildCondition = value;
        if (mChildCondition != null)
        {
          mChildCondition.Parent = this;
        }
      }
    }

    public List<ConditionOperation> ConditionSuccessOperations
    {
      get { return mListSuccesOperations; }
    }

    public List<ConditionOperation> ConditionFailedOperations
    {
      get { return mListFailedOperations; }
    }
    #endregion

    #region Internals
    /// <summary>
    /// Implementations set PartFulfilled, directly or through the two Update methods, because the
    /// PartFulfilled getter runs Check and then reads that value.
    /// </summary>
    protected abstract bool CheckInternal();

    protected void UpdateObjectsConditionSuccesful()
    {

      PartFulfilled = true;
      foreach (ConditionOperation co in mListSuccesOperations)
      {
        co.Execute();
      }
    }

    protected void UpdateObjectsConditionFailed()
    {
      PartFulfilled = false;
      foreach (ConditionOperation co in mListFailedOperations)
      {
        co.Execute();
      }
    }
    #endregion

    #region Operations

    public bool Check()
    {
      // Assigning through the setter raises ConditionStateChanged only when the result differs or
      // none was cached yet.
      Fulfilled = CheckInternal();
      return (bool)mFulfilled;
    }

    public bool Fulfilled
    {
      get
      {
        if (!mFulfilled.HasValue)
        {
          // The first read evaluates the chain once; later reads return the cached value until
          // Check runs again.
          mFulfilled = Check();
        }
        return (bool)mFulfilled;
      }
      internal set
      {
        if (mFulfilled != value || !mFulfilled.HasValue)
        {
          mFulfilled = value;
          OnConditionStateChanged(null);
        }
      }
    }

    public bool PartFulfilled
    {
      get
      {
        if (!mPartFulfilled.HasValue)
        {
          Check();
        }
        return (bool)mPartFulfilled;
      }
      internal set
      {
        if (mPartFulfilled != value || !mPartFulfilled.HasValue)
        {
          mPartFulfilled = value;
          OnConditionStateChanged(null);
        }
      }
    }

    public string Information
    {
      get { return mInformation; }
      set { mInformation = value; }
    }

    protected void OnConditionStateChanged(EventArgs e)
    {
      if (ConditionStateChanged != null)
      {
        ConditionStateChanged(this, e);
      }
    }

    #endregion

  }
}
