/*
 * Renders a Point field as X, Y and Z parameters through the rendering context, or emits an error
 * text naming the field's actual type when the value is anything else.
 */
using System;
using System.Windows;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    /// <summary>
    /// Renderer for the Point
    /// </summary>
    [System.CLSCompliant(false)]
    public class PointRenderer : IStructRenderer
    {
        /// <summary>
        /// Emits as Element
        /// </summary>
        /// <param name="ctx"></param>
        public void EmitElement(IStructRendererContext ctx)
        {
            // The type test guards the cast below, which would otherwise throw
            // InvalidCastException.
            if (ctx.FieldValue is Point)
            {
                Point point = (Point)ctx.FieldValue;
                ctx.EmitParameter("X", point.X);
                ctx.EmitParameter("Y", point.Y);
                ctx.EmitParameter("Z", point.Z);
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a Point >>>");
            }
        }
    }
}
