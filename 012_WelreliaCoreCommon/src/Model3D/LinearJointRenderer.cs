/*
 * Renders a LinearJoint by emitting its base-class output; any other value yields an error entry
 * naming its assembly-qualified type.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Model3D
{
    public class LinearJointRenderer:IStructRenderer
    {
        [CLSCompliant(false)]
        public void EmitElement(DRAVOLIO.XTrace.Rendering.Core.IStructRendererContext ctx)
        {
            LinearJoint linearJoint = ctx.FieldValue as LinearJoint;
            if (linearJoint == null)
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName
                  + " is not a LinearJoint >>>");
                return;
            }
            // No joint-specific fields are added beyond the base output.
            ctx.EmitBase();
        }
    }
}
