/*
 * Renders a CollisionObject for trace output by emitting its CheckCollision, Collision and
 * CoordSystem values as named parameters, the coordinate system under the name "Global". Any other
 * value produces an error entry that names its assembly-qualified type.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    [CLSCompliant(false)]
    public class CollisionObjectRenderer : IStructRenderer
    {
        #region IStructRenderer Members

        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is CollisionObject)
            {
                CollisionObject item=(CollisionObject)ctx.FieldValue;
                ctx.EmitParameter("CheckCollision", item.CheckCollision);
                ctx.EmitParameter("Collision", item.Collision);
                ctx.EmitParameter("Global", item.CoordSystem);
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a CollisionObject >>>");
            }
        }

        #endregion
    }
}
