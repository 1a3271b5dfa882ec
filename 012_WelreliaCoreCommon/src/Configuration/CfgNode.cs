/*
 * Base of configuration sections and parameters: key, display name, parent section, path and
 * version, the Enable/Visible dependency rules, a cancelable after-edit step and the changed
 * event. Handlers of the changed event are registered per owner; a change reaches the handlers of
 * the node and those of every section above it.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgNode
    {
        public delegate void ChangedEventHandler(object sender, CfgParameterEventArgs e);

        /// <summary>
        /// Raised before a value is taken; a handler that sets Cancel keeps the old value.
        /// </summary>
        public event ChangedEventHandler AfterEdit;

        private string mKey = "";
        private string mName = "";
        private string mVersion = "1";
        private CfgSection mParent;
        private bool mEnabled = true;
        private bool mVisible = true;
        private CfgItemsDepends mDependEnable;
        private CfgItemsDepends mDependVisible;
        private readonly List<KeyValuePair<object, ChangedEventHandler>> mChangedHandlers = new List<KeyValuePair<object, ChangedEventHandler>>();

        public CfgNode()
        {
            mDependEnable = new CfgItemsDepends();
            mDependEnable.Owner = this;
            mDependVisible = new CfgItemsDepends();
            mDependVisible.Owner = this;
        }

        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        public CfgSection Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        /// <summary>
        /// "\a\b\" for a section, "\a\b\p" for a parameter.
        /// </summary>
        public virtual string FullPath
        {
            get { return CfgUtils.GetFullPath(mParent, mKey); }
        }

        /// <summary>
        /// Result of the Enable rules at the last CheckDependsCtrls; true without rules.
        /// </summary>
        public bool Enabled
        {
            get { return mEnabled; }
        }

        /// <summary>
        /// Result of the Visible rules at the last CheckDependsCtrls; true without rules.
        /// </summary>
        public bool Visible
        {
            get { return mVisible; }
        }

        public CfgItemsDepends DependEnable
        {
            get { return mDependEnable; }
            set { mDependEnable = value; }
        }

        public CfgItemsDepends DependVisible
        {
            get { return mDependVisible; }
            set { mDependVisible = value; }
        }

        public void AddChangedEventHandler(object owner, ChangedEventHandler handler)
        {
            lock (mChangedHandlers)
            {
                mChangedHandlers.Add(new KeyValuePair<object, ChangedEventHandler>(owner, handler));
            }
        }

        public void RemoveChangedEventHandler(object owner, ChangedEventHandler handler)
        {
            lock (mChangedHandlers)
            {
                mChangedHandlers.Remove(new KeyValuePair<object, ChangedEventHandler>(owner, handler));
            }
        }

        protected void OnAfterEdit(object sender, CfgParameterEventArgs e)
        {
            for (CfgNode node = this; node != null && !e.Cancel; node = node.Parent)
            {
                ChangedEventHandler handler = node.AfterEdit;
                if (handler != null) handler(sender, e);
            }
        }

        protected void RaiseChanged(CfgParameterEventArgs e)
        {
            for (CfgNode node = this; node != null; node = node.Parent)
            {
                KeyValuePair<object, ChangedEventHandler>[] handlers;
                lock (node.mChangedHandlers)
                {
                    handlers = node.mChangedHandlers.ToArray();
                }
                foreach (KeyValuePair<object, ChangedEventHandler> pair in handlers)
                {
                    pair.Value(this, e);
                }
            }
        }

        /// <summary>
        /// Evaluates the Enable and Visible rules into Enabled and Visible.
        /// </summary>
        public virtual CfgDecl.enmErrorType CheckDependsCtrls()
        {
            if (Strings.Len(mDependEnable.Rules) > 0) mEnabled = mDependEnable.IsDependOn();
            if (Strings.Len(mDependVisible.Rules) > 0) mVisible = mDependVisible.IsDependOn();
            return CfgDecl.enmErrorType.errNoError;
        }

        /// <summary>
        /// Marks every parameter that the rules of this node read as depended on.
        /// </summary>
        public virtual void SetDepencyFlag()
        {
            foreach (CfgItemsDepends depends in new CfgItemsDepends[] { mDependEnable, mDependVisible })
            {
                foreach (KeyValuePair<string, CfgItemDepends> pair in depends)
                {
                    if (pair.Value.Parameter != null) pair.Value.Parameter.IsAnyoneDependOnMe = true;
                }
            }
        }
    }
}
