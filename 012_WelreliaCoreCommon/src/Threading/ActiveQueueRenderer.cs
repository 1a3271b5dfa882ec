/*
 * Renders an ActiveQueue<T> for the trace rendering framework as its item count, name and full
 * item type name. The ActiveQueue static constructor registers this renderer for each closed
 * generic type. Any other value yields an error entry.
 */
namespace Welrelia.Core.Common.Threading {
  using DRAVOLIO.XTrace.Rendering.Renderer;
  using DRAVOLIO.XTrace.Rendering.Core;
using System;
  
  /// <summary>
  /// Renders a <see cref="ActiveQueue{T}">Welrelia.Core.Common.Threading.ActiveQueue Class</see>.
  /// </summary>
  [CLSCompliant(false)]
    public class ActiveQueueRenderer<T> : IStructRenderer {
    public void EmitElement(IStructRendererContext ctx) {
      ActiveQueue<T> o = ctx.FieldValue as ActiveQueue<T>;
      if (o != null) {
        // The count is only a snapshot, because the worker thread may dequeue items at any moment.
        ctx.EmitParameter("Count", o.Count);
        ctx.EmitParameter("Name", o.Name);
        ctx.EmitParameter("ItemType", o.ItemType.FullName);
      } else {
        ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a ActiveQueue >>>");
      }
    }
  }
}
