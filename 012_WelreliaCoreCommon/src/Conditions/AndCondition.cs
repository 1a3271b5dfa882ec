/*
 * Passes its own test only when every sub-condition passes, then lets the chained child decide the
 * final result.
 */
namespace Welrelia.Core.Common.Conditions
{
  public class AndCondition : ComposedCondition
  {
    #region Ctor

    #endregion

    #region implementation

    protected override bool CheckInternal()
    {
      // 1. überprüfen ob die bedingung erfüllt wird!
      bool Fulfilled = true;
      for (int i = 0; i < this.Count; i++)
      {
        Condition c = this[i];
        // &= does not short-circuit, so every sub-condition is checked and runs its operations.
        // With none added the result stays true. Example: true then false gives false.
        Fulfilled &= c.Check();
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
