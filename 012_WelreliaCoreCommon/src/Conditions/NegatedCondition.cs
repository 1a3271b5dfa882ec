/*
 * Inverts one inner condition for its own test, then follows the same pattern as the other
 * conditions. On success it runs the success operations and hands the result to the child chain;
 * otherwise it runs the failure operations and reports false.
 */
namespace Welrelia.Core.Common.Conditions
{
  public class NegatedCondition : Condition
  {
    #region Member variables
    private Condition mCondition;
    #endregion

    #region Ctor

    public NegatedCondition(Condition condition)
      : base()
    {
      this.mCondition = condition;
      this.mCondition.Parent = this;
    }

    #endregion

    #region implementation
    protected override bool CheckInternal()
    {
      // The inner condition is always checked, so its own operations run before this node's.
      bool Fulfilled = !this.mCondition.Check();

      //true: 2 in ordnung
      //false: 2 nicht in ordnung
      if (Fulfilled)
      {
        PartFulfilled = true;
        UpdateObjectsConditionSuccesful();
        if (ChildCondition != null)
        {
          Fulfilled = ChildCondition.Check();
        }
        else
        {
          Fulfilled = true;
        }
      }
      else
      {
        PartFulfilled = false;
        UpdateObjectsConditionFailed();
        Fulfilled = false;
      }
      return Fulfilled;
      
    }
    #endregion

    #region Properties
    public Condition InnerCondition
    {
      get { return this.mCondition; }
    }
    #endregion
  }
}
