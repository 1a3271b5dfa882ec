using System;
using System.Collections;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Support
{

    /// <summary>
    /// A Convience factory for creating type of renderes that take the generic type.
    /// </summary>
	class GenericRendererFactory : IRendererFactory
	{
        #region attributes
        private GenericTypeDescriptor m_genericType;
        private Hashtable m_properties = new Hashtable();
        #endregion // attributes

        #region constructors

        public GenericRendererFactory(GenericTypeDescriptor genericType, Hashtable properties) 
		{
			m_genericType = genericType;
            m_properties = properties;
	    }
		#endregion // constructors

		#region properties

		public GenericTypeDescriptor TypeDescriptor 
		{
			get { return m_genericType; }
		}
		#endregion // properties

		#region methods

        /// <summary>
        /// Completes the construction of a renderer create from a generic renderer creator 
        /// by passing the fully defined type. 
        /// 
        /// Very Important: Renderers that need to be set must implement the ISetup interface... asume yes.
		/// </summary>
		/// <param name="fullyDefinedType">Fully defined type</param>
		/// <returns>Renderer or null.</returns>
		public IRenderer CreateRenderer(string fullyDefinedType) 
		{
			IRenderer retVal = null;
			string assemblyQualifiedName = m_genericType.OpenTypeName + 
				fullyDefinedType + m_genericType.Assembly;
		
			Type type = Type.GetType(assemblyQualifiedName);

			object obj = TypeActivator.CreateInstance(type);
			if (obj is IValueRenderer || obj is IStructRenderer) 
			{
                if (obj is ISetup)
                {
                    try
                    {
                        ((ISetup)obj).Setup(m_properties);
                    }
                    catch (Exception e)
                    {
                        RenderManager.GetInstance().Logger.Warn("Object \"" + obj.GetType().AssemblyQualifiedName + "\" does not impliment ISetup.", e);
                    }
                }
                retVal = (IRenderer) obj;
			} 
			else 
			{
				RenderManager.GetInstance().Logger.Warn("GenericRendererFactory: Cannot use creator: \"" +
					assemblyQualifiedName + "\" type: \"" + assemblyQualifiedName + 
					"\" because it is does not impliment IValueRenderer or IStructRenderer .");
			}
			return retVal;
		}

        public IRenderer Create() 
		{
			return null;
		}
		#endregion // methods
	}
}
