/*
 * Passes its own test when at least one sub-condition passes, then lets the chained child decide
 * the final result.
 */
namespace Welrelia.Core.Common.Conditions
{
  public class OrCondition : ComposedCondition
  {
    #region Ctor

    #endregion

    #region implementation

    protected override bool CheckInternal()
    {
      bool Fulfilled = false;
      for (int i = 0; i < Count; i++)
      {
          Condition c = this[i];
          // |= evaluates every sub-condition, so all of them run their operations. With none added
          // the test fails. Example: false then true gives true.
          Fulfilled |= c.Check();
      }
      
      //true: 2 in ordnung
      //false: 2 nicht in ordnung
      if (Fulfilled)
      {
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
        UpdateObjectsConditionFailed();
        Fulfilled = false;
      }
      return Fulfilled;
      
    }
    #endregion
  }
}
