/*
 * Base class for state item renderers. RenderItemInformation rejects a null argument, then raises
 * RenderStateItemInformation through the overridable OnRenderStateItemInformation so that handlers
 * can fill in the text fields of the arguments.
 */
namespace Welrelia.Core.Common.Statemanagement {
  /// <summary>
  /// Base class for state item renderers.
  /// </summary>
  public abstract class StateItemRenderer {

    public event StateItemTextRenderEventHandler RenderStateItemInformation;

    public void RenderItemInformation(StateItemTextRenderEventArgs e) {
      if (e == null) {
        throw new System.ArgumentNullException("e");
      }
      OnRenderStateItemInformation(e);
    }

    protected virtual void OnRenderStateItemInformation(StateItemTextRenderEventArgs e) {
      // With no subscribers nothing happens, and the arguments keep whatever text they already
      // held.
      if (RenderStateItemInformation != null) {
        RenderStateItemInformation(this, e);
      }
    }
  }
}
