/*
 * Emits a RotTrafo's three column vectors as the trace parameters XAxis, YAxis and ZAxis;
 * RotTrafo's static constructor registers this renderer, and any other field value produces an
 * error entry naming its type.
 */
using System;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;
using Welrelia.Core.Common.Model3D;

namespace Welrelia.Core.Common.Model3D
{
    /// <summary>
    /// Renders the axes of a RotTrafo.
    /// </summary>
    [CLSCompliant(false)]
    public class RotTrafoRenderer : IStructRenderer
    {

        public void EmitElement ( IStructRendererContext ctx )
        {
            if ( ctx.FieldValue is RotTrafo )
            {
                RotTrafo rot = ( RotTrafo ) ctx.FieldValue;
                ctx.EmitParameter("XAxis", rot.XAxis);
                ctx.EmitParameter("YAxis", rot.YAxis);
                ctx.EmitParameter("ZAxis", rot.ZAxis);
            }
            else
            {
                // The assembly-qualified name identifies the unexpected type unambiguously.
                ctx.EmitError("<<< " + ctx.FieldValue.GetType ().AssemblyQualifiedName +
                    " is not a RotTrafo >>>");
            }
        }
    }
}
