using System;
using System.Runtime.Serialization;

namespace Welrelia.Core.Common.Application.Recovery
{
    /// <summary>
    /// An abstract base-class for any extension that may navigate about the 
    /// extension-tree.
    /// </summary>
    [DataContract]
    public class AbstractNavigateable : INavigateable, IDisposable
    {
        /// <summary>
        /// The internal reference to the navigation up the tree
        /// </summary>
        private INavigateable mNavParent;

        /// <summary>
        /// A simple standard constructor that is available to set the parent
        /// </summary>
        /// <param name="parent">the parent</param>
        protected AbstractNavigateable(INavigateable parent)
        {
            this.mNavParent = parent;
            if (IlogConstructor.IsDebugEnabled)
            {
                IlogConstructor.Debug(
                    new DRAVOLIO.XTrace.Rendering.Render("this", this).SetArgumentType(typeof(AbstractNavigateable)));
            }
        }

        /// <summary>
        /// <see cref="INavigateable.IsRoot"/>
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return NavParent == null;
            }
        }

        /// <summary>
        /// <see cref="INavigateable.NavParent"/>
        /// </summary>
        public INavigateable NavParent
        {
            get { return this.mNavParent; }
            set
            {
                if (IlogNavParent.IsDebugEnabled)
                {
                    IlogNavParent.Debug(
                        new DRAVOLIO.XTrace.Rendering.Render(
                            new DRAVOLIO.XTrace.Rendering.Render("oldValue", this.mNavParent).SetArgumentType(typeof(AbstractNavigateable)),
                            new DRAVOLIO.XTrace.Rendering.Render("newValue", value).SetArgumentType(typeof(AbstractNavigateable))));
                }

                LastParentTypeName = ParentTypeName();
                this.mNavParent = value;
            }
        }

        /// <summary>
        /// <see cref="INavigateable.LastParentTypeName"/>
        /// </summary>
        public string LastParentTypeName
        {
            get;
            private set;
        }

        /// <summary>
        /// <see cref="INavigateable.GetAncestors"/>
        /// </summary>
        public System.Collections.Generic.List<INavigateable> GetAncestors()
        {
            System.Collections.Generic.List<INavigateable> ret = new System.Collections.Generic.List<INavigateable>();

            // navigate to the parent
            for (INavigateable nav = this.NavParent; nav != null; nav = nav.NavParent)
            {
                ret.Add(nav);
            }

            return ret;
        }

        /// <summary>
        /// <see cref="IDisposable.Dispose"/>
        /// </summary>
        public virtual void Dispose()
        {
            // reset the reference to the parent
            this.mNavParent = null;
        }

        /// <summary>
        /// <see cref="DRAVOLIO.XTrace.Rendering.RenderManager"/>
        /// </summary>
        [CLSCompliant(false)]
        public class AbstractNavigateableRenderer : DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer
        {
            /// <summary>
            /// <see cref="DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer.EmitElement"/>
            /// </summary>
            public void EmitElement(DRAVOLIO.XTrace.Rendering.Core.IStructRendererContext ctx)
            {
                if (ctx.FieldValue is AbstractNavigateable)
                {
                    AbstractNavigateable c = (AbstractNavigateable)ctx.FieldValue;
                    ctx.EmitParameter("IsRoot", c.IsRoot);
                    ctx.EmitParameter("ParentTypeName", c.ParentTypeName());
                    ctx.EmitParameter("LastParentTypeName", c.LastParentTypeName);
                }
                else
                {
                    ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a AbstractNavigateable >>>");
                }
            }
        }

        /// <summary>
        /// A log instance for logging information about the constructor
        /// </summary>
        private static readonly log4net.ILog IlogConstructor = log4net.LogManager.GetLogger("Core.AbstractNavigateable.ctor");

        /// <summary>
        /// A log instance for logging information about the navigation parent
        /// </summary>
        private static readonly log4net.ILog IlogNavParent = log4net.LogManager.GetLogger("Core.AbstractNavigateable.NavParent");

        /// <summary>
        /// Initializes static members of the <see cref="AbstractNavigateable"/> class. 
        /// </summary>
        static AbstractNavigateable()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(AbstractNavigateable), typeof(AbstractNavigateableRenderer));
        }

        /// <summary>
        /// Gets the type name of the current parent.
        /// </summary>
        private string ParentTypeName()
        {
            if (this.mNavParent == null)
            {
                return "null";
            }

            return this.mNavParent.GetType().Name;
        }
    }
}
