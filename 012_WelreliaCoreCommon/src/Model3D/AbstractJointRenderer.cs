using System;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Model3D
{
    /// <summary>
    /// Renders AbstractJoints (also the base part of LinearJoint)
    /// </summary>
    public class AbstractJointRenderer : IStructRenderer
    {
        [CLSCompliant(false)]
        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is AbstractJoint)
            {
                AbstractJoint joint = (AbstractJoint)ctx.FieldValue;
                ctx.EmitParameter("Name", joint.Name);
                ctx.EmitParameter("Linear", joint.Linear);
                ctx.EmitParameter("Position", joint.Position);
                ctx.EmitParameter("TargetPosition", joint.TargetPosition);
                ctx.EmitParameter("MinPosition", joint.MinPosition);
                ctx.EmitParameter("MaxPosition", joint.MaxPosition);
                ctx.EmitParameter("Link", joint.Link);
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName
                  + " is not an AbstractJoint >>>");
            }
        }
    }
}
