namespace Welrelia.Core.Common.Statemanagement {
  using System;
  
  /// <summary>
  /// EventArgs for StateItem events.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class StateItemEventArgs: EventArgs {
    private IStateItem mStateItem;

    /// <summary>
    /// Ctor
    /// </summary>
    public StateItemEventArgs(IStateItem stateItem) {
      if (stateItem == null) {
        throw new ArgumentNullException("stateItem");
      }
      mStateItem = stateItem;
    }

    /// <summary>
    /// Gets the <see cref="Welrelia.Core.Common.Statemanagement.IStateItem"/> the ArgObject encapsulates.
    /// </summary>
    public IStateItem StateItem {
      get {
        return mStateItem;
      }
    }
  }
}
