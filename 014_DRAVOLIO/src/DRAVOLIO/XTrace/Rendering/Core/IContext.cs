namespace DRAVOLIO.XTrace.Rendering.Core
{

    /// <summary>
    /// The base context interface to with all renderers should depend on extent.
    /// </summary>
    public interface IContext
    {
        /// <summary>
        /// The name of the currently object that may be found in the Parent object holding the 
        /// field.
        /// 
        /// If a Value Renderer is rendering this value before a String it will return BIG_STRING; 
        /// otherwise a an identifyable name.
        /// </summary>
        string FieldName
        {
            get;
        }

        /// <summary>
        /// A System Type with is holder of FieldValue.
        /// </summary>
        System.Type FieldType
        {
            get;
        }

        /// <summary>
        /// Can contain a modifed Type of FieldValue.
        /// </summary>
        System.Type FieldRenderingType
        {
            get;
        }

        /// <summary>
        /// The currently object that may be of any type; 
        /// It will be null if the object being rendered has been defined as null inside a
        /// parent object.
        /// </summary>
        object FieldValue
        {
            get;
        }

        /// <summary>
        /// The current object name of this object.
        /// 
        /// If a Value Renderer is rendering this value before a String it will return BIG_STRING; 
        /// otherwise a an identifyable name.
        /// </summary>
        string ObjectName
        {
            get;
        }
        /// <summary>
        /// The current object full name.
        /// </summary>
        string FullName
        {
            get;
        }

        /// <summary>
        /// The maximum levels a reflecting renderer will traverse renderer.
        /// </summary>
        int MaxLevels
        {
            get;
        }

        /// <summary>
        /// The current level of the object in the objects graph.
        /// </summary>
        int Level
        {
            get;
        }

        /// <summary>
        /// Indicates if the renderer can go any deeper.
        /// </summary>
        /// <returns></returns>
        bool IsMoreLevel();

        /// <summary>
        /// To emit an error message.
        /// </summary>
        /// <param name="message"></param>
        void EmitError(string message);
    }
}
