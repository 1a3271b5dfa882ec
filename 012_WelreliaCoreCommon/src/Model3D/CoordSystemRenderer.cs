/*
 * Turns a CoordSystem field value into trace parameters (its name, its parent's name when present,
 * and both transformations) and reports any other value as an error.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
	/// <summary>
	/// Renderer for CoordSystem objects
	/// </summary>
	[CLSCompliant(false)]
	public class CoordSystemRenderer : IStructRenderer
	{
		#region IStructRenderer Members

		/// <summary>
		/// Emits the specified <see cref="IStructRendererContext"/> context.
		/// </summary>
		/// <param name="ctx">The context.</param>
		public void EmitElement(IStructRendererContext ctx)
		{
			if (ctx.FieldValue is CoordSystem)
			{
				CoordSystem coordSystem = (CoordSystem)ctx.FieldValue;

				ctx.EmitParameter("Name", coordSystem.Name);

				// A root system has no parent, so it gets no ParentName parameter.
				if (coordSystem.Parent != null)
				{
					ctx.EmitParameter("ParentName", coordSystem.Parent.Name);
				}

				ctx.EmitParameter("RelativeTrafo", coordSystem.RelativeTrafo);
				ctx.EmitParameter("AbsoluteTrafo", coordSystem.AbsoluteTrafo);
			}
			else
			{
				// Reports the assembly-qualified type name, which tells apart types with the same
				// short name.
				ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a CoordSystem >>>");
			}
		}

		#endregion
	}
}
