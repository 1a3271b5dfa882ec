/*
 * Wraps a MainGroup for the tree view and keeps two lists in step: the group's own MiddleGroups
 * and a list of MiddleGroupViewModel children, each change on one side being mirrored on the other
 * by a CollectionChanged handler. Name and Description read and write straight through to the
 * wrapped group and are also copied into a configuration section, loaded lazily through the
 * Section property, while changes made in that section flow back through ReadSettings. Dispose
 * detaches these handlers and disposes the child view models.
 */
namespace Butler.GUI.WPF.ViewModels {
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Butler.Core.Collections;
    using Butler.GUI.Core;
    using Butler.Project.eib;
    using Welrelia.Core.Common.Configuration;
    using Butler.GUI.Core.ViewModels;

    public class MainGroupViewModel : TreeViewItemViewModel, IConfigurableObject {
        
        private MainGroup mMainGroup;
        private ObservableCollection<MiddleGroupViewModel> mMiddleGroups;
        private object mParent;

        /// <summary>
        /// Stores the section under wich it's known on configuration.
        /// </summary> 
        [NonSerialized]
        private CfgSection mSection;

        /// <summary>
        /// EventHandler that is invoked if a value in the section changed.
        /// </summary>
        [NonSerialized]
        private readonly CfgNode.ChangedEventHandler mSectionChangedEventHandler;

        #region Constructor

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="mainGroup">Maingroup element to wrap</param>  
        public MainGroupViewModel(MainGroup mainGroup) {
            if (mainGroup == null) {
                throw new ArgumentNullException("mainGroup");
            }

            this.mMainGroup = mainGroup;
            this.mSectionChangedEventHandler = new CfgNode.ChangedEventHandler(SectionChangedEventHandler);
            this.mMiddleGroups = new ObservableCollection<MiddleGroupViewModel>();
            // The child view models for existing middle groups are built before either
            // CollectionChanged handler is attached, so these initial adds are not mirrored back
            // into the model.
            foreach (MiddleGroup middleGroup in this.mMainGroup.MiddleGroups) {
                this.mMiddleGroups.Add(new MiddleGroupViewModel(middleGroup, this));
            }
            ((ObservableList<MiddleGroup>)this.mMainGroup.MiddleGroups).CollectionChanged += new NotifyCollectionChangedEventHandler(MiddleGroups_CollectionChanged);
            this.mMiddleGroups.CollectionChanged += new NotifyCollectionChangedEventHandler(MiddleGroupsViewModels_CollectionChanged);
        }

        #endregion

        /// <summary>
        /// Mirrors edits made to the view model list into the MainGroup. The Contains checks stop a
        /// loop: when MiddleGroups_CollectionChanged has just added a view model for a group the
        /// model already holds, the group is not added again, but Parent is still set. Only Add and
        /// Remove are acted on.
        /// </summary>
        void MiddleGroupsViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            switch (e.Action) {
                case NotifyCollectionChangedAction.Add:
                    foreach (MiddleGroupViewModel newItem in e.NewItems) {
                        if (!this.mMainGroup.MiddleGroups.Contains(newItem.MiddleGroup)) {
                            this.mMainGroup.MiddleGroups.Add(newItem.MiddleGroup);
                        }
                        newItem.Parent = this;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (MiddleGroupViewModel oldItem in e.OldItems) {
                        if (this.mMainGroup.MiddleGroups.Contains(oldItem.MiddleGroup)) {
                            this.mMainGroup.MiddleGroups.Remove(oldItem.MiddleGroup);
                        }
                        // Removed view models are disposed here whichever list the removal started
                        // from, because a model-side removal also ends with the view model leaving
                        // this list.
                        oldItem.Dispose();
                    }
                    break;
            }

        }

        #region properites
        public ObservableCollection<MiddleGroupViewModel> MiddleGroups {
            get {
                return this.mMiddleGroups;
            }
        }

        /// <summary>
        /// Mirrors edits to the wrapped group's list into the view model list. Trace of an Add: a
        /// new MiddleGroup finds no matching view model, so one is created and added to
        /// mMiddleGroups; that fires MiddleGroupsViewModels_CollectionChanged, which finds the
        /// group already contained and only sets Parent.
        /// </summary>
        private void MiddleGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            switch (e.Action) {
                case NotifyCollectionChangedAction.Add:
                    foreach (MiddleGroup middleGroup in e.NewItems) {
                        MiddleGroupViewModel middleGroupModel = this.mMiddleGroups.FirstOrDefault(model =>
                        model.MiddleGroup == middleGroup);
                        if (middleGroupModel == null) {
                            middleGroupModel = new MiddleGroupViewModel(middleGroup);
                            middleGroupModel.Parent = this;
                            this.mMiddleGroups.Add(middleGroupModel);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // When the removal started on the view model side, the matching view model is
                    // already gone from mMiddleGroups, so nothing is found and the group is
                    // skipped.
                    foreach (MiddleGroup middleGroup in e.OldItems) {
                        MiddleGroupViewModel middleGroupModel = this.mMiddleGroups.FirstOrDefault(model =>
                            model.MiddleGroup == middleGroup);
                        if (middleGroupModel != null) {
                            this.mMiddleGroups.Remove(middleGroupModel);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets/sets the name of the model.
        /// </summary>
        public string Name {
            get {
                return this.mMainGroup.Name;
            }
            set {
                // The early return on an equal value keeps ReadSettings from re-raising
                // notifications and rewriting the section when the configuration reports a value
                // the group already has.
                if (this.mMainGroup.Name == value) {
                    return;
                }

                this.mMainGroup.Name = value;
                this.NotifyPropertyChanged("Name");
                this.UpdateSection();
            }
        }

        /// <summary>
        /// Gets/sets the Description of this model.
        /// </summary>
        public string Description {
            get {
                return this.mMainGroup.Description;
            }
            set {
                if (this.mMainGroup.Description == value) {
                    return;
                }

                this.mMainGroup.Description = value;
                this.NotifyPropertyChanged("Description");
                this.UpdateSection();
            }
        }

        /// <summary>
        /// Gets the physical address of this model.
        /// </summary>
        public string Address {
            get {
                return mMainGroup.Address.ToString();
            }
        }

        /// <summary>
        /// Gets the maingroup wrapped by this model.
        /// </summary>
        public MainGroup MainGroup {
            get {
                return this.mMainGroup;
            }
        }

        /// <summary>
        /// Gets/sets the parent of this model
        /// </summary>
        public object Parent {
            get {
                return this.mParent;
            }
            set {
                this.mParent = value;
            }
        }

        /// <summary>
        /// Initialize section afetr load.
        /// </summary>
        /// <param name="section">Section of this element</param>
        public void Init(CfgSection section) {
            // Only copies the current Name and Description into the given section; the section is
            // not stored, no change handler is attached, and a null section is ignored.
            if (section != null) {
                section.Parameters["Name"].Value = this.Name;
                section.Parameters["Description"].Value = this.Description;
            }
        }

        /// <summary>
        /// Any parameter change in the attached section re-reads both values, not only the one that
        /// changed.
        /// </summary>
        private void SectionChangedEventHandler(object sender, CfgParameterEventArgs ea) {
            this.ReadSettings();
        }

        /// <summary>
        /// Reads settings from configuration.
        /// </summary>
        public void ReadSettings() {
            // Reads mSection directly, so a section must already be attached, for example by
            // reading Section once; the Name and Description setters then push any difference back
            // through UpdateSection.
            string name = mSection.Parameters["Name"].ValueAsString;
            string description = mSection.Parameters["Description"].ValueAsString;
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// Gets/sets the Section under wich the bus-stractur is known
        /// </summary>
        public CfgSection Section {
            get {
                CfgSection tempsec = null;
                // First access passes this object, "GroupAddressDef.Dat" and "MainGroup" to
                // SectionLoader.LoadSection and assigns the result through the setter so the
                // change handler is attached; later accesses return the cached section.
                if (this.mSection == null) {
                    tempsec = Common.SectionLoader.LoadSection(this, "GroupAddressDef.Dat", "MainGroup");
                    this.Section = tempsec;
                }
                return this.mSection;
            }

            protected set {
                // The handler moves from the old section to the new one, so only one section at a
                // time reports changes to this view model.
                if (this.mSection != null) {
                    this.mSection.RemoveChangedEventHandler(this, this.mSectionChangedEventHandler);
                }

                this.mSection = value;
                this.mSection.AddChangedEventHandler(this, this.mSectionChangedEventHandler);
            }
        }

        #endregion //properties

        #region Methods

        /// <summary>
        /// Updates the section used in configuratr for this element.
        /// </summary>
        private void UpdateSection() {
            // Before a section is attached there is nothing to update; each parameter is written
            // only when it differs, which avoids a section change that would call ReadSettings
            // again.
            if (this.mSection == null) {
                return;
            }

            if (this.mSection.Parameters["Name"].ValueAsString != this.Name) {
                this.mSection.Parameters["Name"].Value = this.Name;
            }
            if (this.mSection.Parameters["Description"].ValueAsString != this.Description) {
                this.mSection.Parameters["Description"].Value = this.Description;
            }
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Child view models are disposed before the list handlers are detached; the
                // handlers are removed with freshly created delegates, which works because
                // delegate equality compares target and method.
                foreach (MiddleGroupViewModel model in this.mMiddleGroups) {
                    model.Dispose();
                }
                ((ObservableList<MiddleGroup>)this.mMainGroup.MiddleGroups).CollectionChanged -= new NotifyCollectionChangedEventHandler(MiddleGroups_CollectionChanged);
                this.mMiddleGroups.CollectionChanged -= new NotifyCollectionChangedEventHandler(MiddleGroupsViewModels_CollectionChanged);
                if (this.mSection != null) {
                    this.mSection.RemoveChangedEventHandler(this, this.mSectionChangedEventHandler);
                    this.mSection = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion //methods
    }
}
