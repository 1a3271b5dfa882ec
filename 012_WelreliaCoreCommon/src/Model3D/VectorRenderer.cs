/*
 * Lets the XTrace rendering framework display a Vector by emitting its X, Y and Z as named
 * parameters. Any other value type produces an error text that names its assembly-qualified type.
 */
using System;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Model3D
{
	#region VectorRenderer
	[CLSCompliant(false)]
	public class VectorRenderer : IStructRenderer
	{
		#region IStructRenderer Members

		public void EmitElement(IStructRendererContext ctx)
		{
			if (ctx.FieldValue is Vector)
			{
				Vector v = ctx.FieldValue as Vector;
				ctx.EmitParameter("X", v.X);
				ctx.EmitParameter("Y", v.Y);
				ctx.EmitParameter("Z", v.Z);
			}
			else
			{
				ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a Vector >>>");
			}
		}

		#endregion
	}
	#endregion
}
