using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    [CLSCompliant(false)]
    public class CollisionGroupRenderer : IStructRenderer
    {
        #region IStructRenderer Members

        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is CollisionGroup)
            {
                CollisionGroup item = (CollisionGroup)ctx.FieldValue;
                ctx.EmitParameter("Name", item.Name);
                ctx.EmitParameter("CheckCollision", item.CheckCollision);
                ctx.EmitParameter("Collision", item.Collision);
                foreach (CollisionObject co in item.CollisionObjects)
                {
                    ctx.EmitParameter("CollisionObject", co);
                }
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a CollisionGroup >>>");
            }
        }

        #endregion
    }
}
