/*
 * Event arguments that carry a state item plus two text slots, RenderedText and
 * RenderedDescription, for RenderStateItemInformation handlers to fill. Both slots start out null.
 * The base constructor throws an ArgumentNullException when the item is null.
 */
namespace Welrelia.Core.Common.Statemanagement {
  using System;
  
  /// <summary>
  /// EventArgs for StateItem render-text events.
  /// </summary>
  public class StateItemTextRenderEventArgs: StateItemEventArgs {
    private string mRenderedText;
    private string mRenderedDescription;

    public StateItemTextRenderEventArgs(IStateItem stateItem) : base(stateItem){}

    public string RenderedText {
      get {
        return mRenderedText;
      }
      set {
        mRenderedText = value;
      }
    }

    public string RenderedDescription {
      get {
        return mRenderedDescription;
      }
      set {
        mRenderedDescription = value;
      }
    }
  }
}
