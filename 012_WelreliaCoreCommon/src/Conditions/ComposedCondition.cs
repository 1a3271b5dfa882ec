/*
 * Base for conditions that combine a list of sub-conditions. Add and Remove keep each member's
 * Parent pointing at this node, but the Conditions list is returned directly, so changes made
 * through it leave Parent untouched.
 */
using System.Collections.Generic;

namespace Welrelia.Core.Common.Conditions
{
  public abstract class ComposedCondition : Condition
  {
    #region Member variables
    private List<Condition> mConditions;
    #endregion

    #region Ctor
    protected ComposedCondition()
      : base()
    {
      this.mConditions = new List<Condition>();
    }
    #endregion
    public void Add(Condition value)
    {
      mConditions.Add(value);
      value.Parent = this;
    }

    public void Remove(int index)
    {
      // An index outside 0..Count-1 throws before anything is detached.
      Condition value = mConditions[index];
      mConditions.Remove(value);
      value.Parent = null;
    }

    #region Properties

    public Condition this[int index]
    {
      get { return mConditions[index]; }
    }

    public int Count
    {
      get { return mConditions.Count; }
    }
    public List<Condition> Conditions
    {
      get { return mConditions; }
    }
    #endregion

  }
}
