using System.Collections.ObjectModel;
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Butler.Core.Hierarchy
{
    /// <summary>
    /// Specifies a hierarchical data object
    /// </summary>
    /// <typeparam name="ParentType">specifies the type of the parent object</typeparam>
    /// <typeparam name="SubItemType">specifies the type of the sub items of this object</typeparam>
    public class HierarchyNode<ParentType,SubItemType> : INotifyPropertyChanged,IHierarchyNode
       where ParentType : IHierarchyNode
       where SubItemType:IHierarchyNode
    {

        #region Events

        /// <summary>
        /// called if a sub item was added to childlist
        /// </summary>
        public event HierarchyNodeSubitemsChangedDelegate Added;

        /// <summary>
        /// Occurs when [sub items removed]
        /// </summary>
        public event HierarchyNodeSubitemsChangedDelegate Removed;

        /// <summary>
        /// Called if the parent of this element changed
        /// </summary>
        public event HierarchyNodeParentChangedDelegate ParentChanged; 
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyNode&lt;ParentType, SubItemType&gt;"/> class.
        /// </summary>
        /// <param name="parent">The parent</param>
        public HierarchyNode(ParentType parent)
        {
            Parent = parent;
            Childs = new ObservableCollection<SubItemType>();
            Childs.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Childs_CollectionChanged);
        }

        void Childs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (SubItemType item in e.OldItems) Children_Removed(sender, new EventListEventArgs<SubItemType>(item));
            if (e.NewItems != null)
                foreach (SubItemType item in e.NewItems) Children_Added(sender, new EventListEventArgs<SubItemType>(item));
            if (e.OldItems == null && e.NewItems == null)
                OnPropertyChanged("Childs");
        }

        void Children_Removed(object sender, EventListEventArgs<SubItemType> ea)
        {
            if (Removed != null) Removed(this, new EventListEventArgs<IHierarchyNode>(ea.ListItem)); ;
            OnPropertyChanged("Childs");
        }

        void Children_Added(object sender, EventListEventArgs<SubItemType> ea)
        {
            if (Added != null) Added(this, new EventListEventArgs<IHierarchyNode>(ea.ListItem));
            OnPropertyChanged("Childs");
        }
        #endregion

        /// <summary>
        /// Gets the subitems
        /// </summary>
        public ObservableCollection<SubItemType> Childs { get; private set; }

        #region ChangedEvents
        /// <summary>
        /// Occurs when a property Value has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property that was changed.</param>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {

            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        #region IHierarchyNodeImplementation
        /// <summary>
        /// Gets the childs.
        /// </summary>
        IEnumerable<IHierarchyNode> IHierarchyNode.Childs
        {
            get
            {
                foreach(IHierarchyNode childs in Childs)
                    yield return childs;
            }
        }

        /// <summary>
        /// Gets or sets the parent
        /// </summary>
        IHierarchyNode IHierarchyNode.Parent { get { return Parent; } 
            set { Parent = (ParentType)value; }
        }
        #endregion

        /// <summary>
        /// Backing store for Parent
        /// </summary>
        private ParentType _Parent;

        /// <summary>
        /// Gets the parent.
        /// </summary>
        ///<remarks> raises parentChanged event
        ///</remarks>
        public ParentType Parent { get { return _Parent; }
            set {
                if ((value != null && !value.Equals(_Parent))||(value==null && _Parent!=null))
                {
                    _Parent = value;
                    if (ParentChanged != null) ParentChanged(this, new EventArgs());
                    OnPropertyChanged("Parent");
                }
            }
        }
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the path.
        /// </summary>
        public string Path
        {
            get
            {
                if (Parent != null) return Parent.Path + @"\" + Name; else return Name;
            }
        }
    }
}
