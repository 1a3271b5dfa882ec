using System.Collections;

namespace DRAVOLIO.XTrace.Rendering.Core
{
    /// <summary>
    /// Implemented by objects that configure themselves from a set of properties.
    /// </summary>
    public interface ISetup
    {
        /// <summary>
        /// Sets up the object from the given properties.
        /// </summary>
        /// <param name="properties">Named property values.</param>
        void Setup(Hashtable properties);
    }
}
