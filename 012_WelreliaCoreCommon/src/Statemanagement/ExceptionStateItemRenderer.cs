/*
 * Renders an ExceptionStateItem for the trace rendering framework, which registers this type in
 * ExceptionStateItem's static constructor. It emits the item's exception fields first and then the
 * general state item fields, each as a named parameter. Any other value produces an error entry
 * that names the value's assembly-qualified type.
 */
namespace Welrelia.Core.Common.Statemanagement {
  
  using DRAVOLIO.XTrace.Rendering.Renderer;
  using DRAVOLIO.XTrace.Rendering.Core;
  using DRAVOLIO.XTrace.Rendering;
  using System;

  /// <summary>
  /// Renders <see cref="ExceptionStateItem"/>s.
  /// </summary>
 [CLSCompliant(false)]
   public class ExceptionStateItemRenderer : IStructRenderer {
    public void EmitElement(IStructRendererContext ctx) {
      if (ctx.FieldValue is ExceptionStateItem) {
        ExceptionStateItem o = (ExceptionStateItem) ctx.FieldValue;
        ctx.EmitParameter("ExceptionOccured", o.ExceptionOccured);
        ctx.EmitParameter("Exception", o.Exception);
        ctx.EmitParameter("Information", o.Information);
        ctx.EmitParameter("Description", o.Description);
        ctx.EmitParameter("DetailedDescription", o.DetailedDescription);
        ctx.EmitParameter("ID", o.ID);
        ctx.EmitParameter("Modified", o.Modified);
        ctx.EmitParameter("StateItemType", o.StateItemType);
        ctx.EmitParameter("Value", o.Value);
        ctx.EmitParameter("AutoHandle", o.AutoHandle);
        ctx.EmitParameter("Actions", o.Actions);
      } else {
        // The full assembly-qualified name tells a mismatched type apart even when a type of the
        // same name exists in another assembly.
        ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a ExceptionStateItem >>>");
      }
    }
  }
}
