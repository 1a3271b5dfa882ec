using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{


    /// <summary>
    /// Standard renderer uses the object's ToString() method to create a string representation
    /// of the current object.
    /// </summary>
    public class StandardRenderer : IValueRenderer
    { 

        #region public methods

        /// <summary>
        /// just calls context.FieldValue.ToString()
        /// </summary>
        /// <param name="context"></param>
        public void EmitElement(IValueRendererContext context)
        {
            context.EmitString(context.FieldValue.ToString());
        }
        #endregion // public methods
    }
}
