/*
 * Models a sliding joint whose value shifts the link along the DH d offset. CalcJoint and
 * CalcTargetJoint both rebuild the link's relative transform from Theta and Alpha (converted from
 * degrees to radians), A, and D plus the joint value, then recompute the link's coordinate system.
 */
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;
using System.Windows;
using System.Windows.Media.Media3D;

namespace Welrelia.Core.Common.Model3D
{
    public class LinearJoint : AbstractJoint
    {
        static LinearJoint()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(LinearJoint),
                                                                      typeof(LinearJointRenderer));
        }

        public LinearJoint(CollisionObject parent, string name, double theta, double d, double a, double alpha)
            : base(parent, name, true, theta, d, a, alpha)
        {
        }

        public override void CalcJoint()
        {
            // Example: Position 50 and D 100 give a DH d of 150. CalcTargetJoint writes the same
            // transform from TargetPosition, so whichever runs last decides the frame.
            this.Link.CoordSystem.RelativeTrafo.SetDH(GMathe.Deg2Rad(this.Theta), this.Position + this.D, this.A, GMathe.Deg2Rad(this.Alpha));
            Link.CoordSystem.CalcCoordSystem();
        }

        public override void CalcTargetJoint()
        {
            Link.CoordSystem.RelativeTrafo.SetDH(GMathe.Deg2Rad(this.Theta), this.TargetPosition + this.D, this.A, GMathe.Deg2Rad(this.Alpha));
            Link.CoordSystem.CalcCoordSystem();
        }
    }
}
