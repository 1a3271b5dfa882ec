/*
 * Renders a Jacobian for trace output. It writes JointNumber, then for each joint its index
 * followed by that joint's Trans and Rot vectors. Any other value yields an error entry naming its
 * assembly-qualified type.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Model3D
{
    public class JacobianRenderer : IStructRenderer
    {
        [CLSCompliant(false)]
        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is Jacobian)
            {
                Jacobian jacobian = (Jacobian)ctx.FieldValue;

                ctx.EmitParameter("JointNumber", jacobian.JointNumber);

                for (int i = 0; i < jacobian.JointNumber; i++)
                {
                    ctx.EmitParameter("Joint", i);
                    ctx.EmitParameter("Trans", jacobian.Trans[i]);
                    ctx.EmitParameter("Rot", jacobian.Rot[i]);
                }
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName
                  + " is not a Jacobian >>>");
            }
        }
    }
}
