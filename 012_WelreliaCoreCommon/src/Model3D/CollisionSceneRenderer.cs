/*
 * Lets XTrace show a CollisionScene field in its property window: EmitElement checks the type of
 * the field value and emits its name, collision data and coordinate system as parameters, or emits
 * an error line for anything else.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    /// <summary>
    /// Rendert ein Set von DRAVOLIO 3D-Modellen in das XTrace PropertyWindow.
    /// </summary>
    [CLSCompliant(false)]
    public class CollisionSceneRenderer : IStructRenderer
    {
        #region IStructRenderer Members

        /// <summary>
        /// Emit the given struct.
        /// </summary>
        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is CollisionScene)
            {
                CollisionScene value = (CollisionScene)ctx.FieldValue;
                ctx.EmitParameter("Name", value.Name);
                ctx.EmitParameter("Collision", value.Collision);
                // CoordSystem is shown under the label Global.
                ctx.EmitParameter("Global", value.CoordSystem);
            }
            else
            {
                // A null value or a value of another type is reported by its assembly-qualified
                // name instead of throwing.
                ctx.EmitError("<<< " + (ctx.FieldValue == null ? "null" : ctx.FieldValue.GetType().AssemblyQualifiedName) + " is not a CollisionScene >>>");
            }
        }

        #endregion
    }
}
