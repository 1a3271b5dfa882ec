using System;
using System.Collections;
using DRAVOLIO.XTrace.Rendering.Core;
using Support;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{

    /// <summary>
    /// Use this factory to create instace of any renderer. It assumes the renderer has a default
    /// constructor and follows Factory pattern.
    /// </summary>
    public class RendererFactory : IRendererFactory
    {

        #region attributes
        private Type m_renderType = null;
        private Hashtable m_properties = new Hashtable();
        #endregion // attributes


        #region private methods
        private string RendererName
        {
            get
            {
                if (m_renderType != null)
                {
                    return m_renderType.AssemblyQualifiedName;
                }
                return "";
            }
        }
        #endregion // private methods

        #region public mothods

        public RendererFactory(Type type)
        {
            m_renderType = type;
		}

        public RendererFactory(string renderTypeName)
        {
            SetRenderType(renderTypeName);
		}

        public RendererFactory(Type type, Hashtable properties)
        {
            if (properties != null)
            {
                this.m_properties = properties;
            }
            m_renderType = type;
		}

        public RendererFactory(string renderTypeName, Hashtable properties)
        {
            if (properties != null)
            {
                this.m_properties = properties;
            }
            SetRenderType(renderTypeName);
		}


        /// <summary>
        /// Creates the renderer with pre properities.
        /// </summary>
        /// <returns></returns>
        public IRenderer Create()
        {
            IRenderer renderer = null;
            object obj = TypeActivator.CreateInstance(m_renderType);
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
                renderer = (IRenderer)obj;
            }
            else
            {
                RenderManager.GetInstance().Logger.Warn("RendererFactory: Cannot use creator: \"" +
                    RendererName + "\" type: \"" + RendererName +
                    "\" because it is does not impliment IValueRenderer or IStructRenderer .");
            }
            return renderer;
        }

        /// <summary>
        /// Set Renderer type.
        /// </summary>
        /// <param name="renderTypeName">Type name of renderer.</param>
        /// <returns>True when Type was set; false otherwise.</returns>
        private bool SetRenderType(string renderTypeName)
        {
            m_renderType = null;
            if (renderTypeName != null)
            {
                m_renderType = Type.GetType(renderTypeName);
            }
            if (m_renderType == null)
            {
                RenderManager.GetInstance().Logger.Warn("Type not found, cannot set Renderer with type name: \"" +
                    renderTypeName + "\" named: \"" + renderTypeName + "\"");
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion // public mothods
    }
}
