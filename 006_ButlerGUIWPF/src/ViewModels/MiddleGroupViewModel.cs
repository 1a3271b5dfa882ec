/*
 * Wraps a middle group as a tree item below its main group's view model.
 */
namespace Butler.GUI.WPF.ViewModels {
    using System;
    using Butler.GUI.Core.ViewModels;
    using Butler.Project.eib;

    public class MiddleGroupViewModel : TreeViewItemViewModel {

        private MiddleGroup mMiddleGroup;
        private object mParent;

        /// <summary>
        /// Leaves Parent null; it can be set later through the Parent property.
        /// </summary>
        public MiddleGroupViewModel(MiddleGroup middleGroup)
            : this(middleGroup, null) {
        }

        /// <summary>
        /// A null group throws, but the parent may be any object, including null.
        /// </summary>
        public MiddleGroupViewModel(MiddleGroup middleGroup, object parent) {
            if (middleGroup == null) {
                throw new ArgumentNullException("middleGroup");
            }
            this.mMiddleGroup = middleGroup;
            this.mParent = parent;
        }

        public MiddleGroup MiddleGroup {
            get {
                return this.mMiddleGroup;
            }
        }

        /// <summary>
        /// Parent is a plain settable reference and raises no change notification.
        /// </summary>
        public object Parent {
            get {
                return this.mParent;
            }
            set {
                this.mParent = value;
            }
        }

        public string Name {
            get {
                return this.mMiddleGroup.Name;
            }
            set {
                // An unchanged name returns early, so no PropertyChanged is raised for it.
                if (this.mMiddleGroup.Name == value) {
                    return;
                }
                this.mMiddleGroup.Name = value;
                this.NotifyPropertyChanged("Name");
            }
        }
    }
}
