/*
 * Tells the tracing renderer how to print a HomoTrafo field: its Rot and Trans parts become two
 * named parameters. Any other value produces an error entry that names its assembly-qualified type
 * instead.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Model3D
{
    [CLSCompliant(false)]
    public class HomoTrafoRenderer : IStructRenderer
    {
        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue is HomoTrafo)
            { 
                HomoTrafo ht = (HomoTrafo)ctx.FieldValue;
                ctx.EmitParameter("Rot", ht.Rot );
                ctx.EmitParameter("Trans", ht.Trans );
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a HomoTrafo >>>");
            }
        }
    }
}
