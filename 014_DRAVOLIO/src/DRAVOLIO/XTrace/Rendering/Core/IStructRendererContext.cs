using System;

namespace DRAVOLIO.XTrace.Rendering.Core
{
    /// <summary>
    /// A Struct Renderer is used to emit name/value pairs,
    /// where values are ojbects.
    /// </summary>
    public interface IStructRendererContext : IContext
    {
        #region Emit Methods
        /// <summary>
        /// To emit a field that holds an object.
        /// </summary>
        /// <param name="fieldName">The parameter of the object being emited</param>
        /// <param name="fieldValue">The value of the Field being emitted; null if the Field is null.</param>
        void EmitParameter(string fieldName, object fieldValue);
        /// <summary>
        /// To emit a field that holds an object.
        /// </summary>
        /// <param name="fieldName">The parameter of the object being emited</param>
        /// <param name="fieldValue">The value of the Field being emitted; null if the Field is null.</param>
        /// <param name="fieldType">The type of the field being emited.</param>
        void EmitParameter(string fieldName, object fieldValue, Type fieldType);
        /// <summary>
        /// Emits name/value pairs for base class.
        /// </summary>
        void EmitBase();
        /// <summary>
        /// Emits name/value pairs for the type of interface type.
        /// </summary>
        void EmitInterface(Type interfaceType);
        #endregion // Emit Methods
    }
}
