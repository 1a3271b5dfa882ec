/*
 * Hosts the heating-schedule editor: it keeps scenarios and category definitions, shows one
 * templated category control per category, and drives the shared SchedulerWorkspace singleton.
 * Construction clears that singleton's instance. Loaded then registers this control with it,
 * applies the full-timeline option, fills the category list and refreshes the selection.
 * Categories that were not supplied are derived from Scenarios, so Scenarios should be assigned
 * before loading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;
using System.Collections.ObjectModel;

namespace Butler.Library.Processors.GUI.Scheduler_GUI {
    /// <summary>
    /// Interaction logic for SchedulerConfigurator.xaml
    /// </summary>
    public partial class SchedulerConfigurator : System.Windows.Controls.UserControl, INotifyPropertyChanged {
        /// <summary>
        /// Chains to the parameterless constructor first, so the workspace reset and collection
        /// setup run before the path is stored in the static SchedulerDefaultSetup.
        /// </summary>
        public SchedulerConfigurator(string setupFilePath)
            : this() {
            SchedulerDefaultSetup.SetupFile = setupFilePath;
        }
        public SchedulerConfigurator() {
            // Drops any workspace instance left from an earlier control before this control's
            // visual tree is built.
            SchedulerWorkspace.Instance = null;
            InitializeComponent();
            DisplayFullTimeline = true;
            CategoryDefinitions = new ObservableCollection<SchedulerCategory>();
            _scenarios = new ObservableCollection<SchedulerScenario>();
        }
        public bool DisplayFullTimeline {
            get;
            set;
        }
        public bool DisplayHeatingModes {
            get;
            set;
        }
        public int MaxIntervals {
            get;
            set;
        }
        ObservableCollection<SchedulerScenario> _scenarios;
        public ObservableCollection<SchedulerScenario> Scenarios {
            get { return _scenarios; }
            // Each assigned scenario runs SetupIntervals before the change is announced, so
            // bindings see prepared intervals; the value must not be null, since the loop
            // enumerates it.
            set {
                _scenarios = value;

                foreach (SchedulerScenario item in _scenarios)
                    item.SetupIntervals();

                OnPropertyChanged("Scenarios");
            }
        }
        public ObservableCollection<SchedulerCategory> CategoryDefinitions {
            get;
            set;
        }
        /// <summary>
        /// Linear search that returns the first category whose Key equals categoryKey; a null key
        /// or a null CategoryDefinitions gives null.
        /// </summary>
        public SchedulerCategory GetSchedulerCategory(string categoryKey) {
            if (CategoryDefinitions != null && categoryKey != null) {
                foreach (var item in CategoryDefinitions) {
                    if (categoryKey.Equals(item.Key))
                        return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds one category per distinct scenario Category in first-seen order, setting only
        /// Key; for scenarios in categories A, B, A the result holds A, then B.
        /// </summary>
        public ObservableCollection<SchedulerCategory> GenerateCategoryDefinitions() {
            var cats = new ObservableCollection<SchedulerCategory>();

            var resultCats = from scenario in Scenarios
                             select scenario.Category;

            var resultCatsDistinct = resultCats.Distinct();

            foreach (var item in resultCatsDistinct) {
                var cat = new SchedulerCategory();
                cat.Key = item;
                cats.Add(cat);
            }

            return cats;
        }
        /// <summary>
        /// With selectFirst, it reattaches this control and selects the scenario GetLastScenario
        /// returns, along with that scenario's first interval if it has one. Otherwise the current
        /// SelectedInterval is written back through its setter and the selection stays the same.
        /// </summary>
        public void RefreshScheduler(bool selectFirst) {
            if (selectFirst == true) {
                SchedulerWorkspace.Instance.ControlReference = this;
                var scenario = SchedulerWorkspace.Instance.GetLastScenario(false);

                if (scenario != null) {
                    SchedulerWorkspace.Instance.SelectedScenario = scenario;
                    var intervals = scenario.Intervals;

                    if (intervals != null && intervals.Count > 0)
                        SchedulerWorkspace.Instance.SelectedInterval = intervals[0];
                }
            }
            else {
                SchedulerWorkspace.Instance.SelectedInterval = SchedulerWorkspace.Instance.SelectedInterval;
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            SchedulerWorkspace.Instance.ControlReference = this;

            this.ctrlTimelineShift.Visibility = DisplayFullTimeline ? Visibility.Collapsed : Visibility.Visible;

            if(DisplayFullTimeline == true)
                SchedulerWorkspace.Instance.SetFullTimeline();

            var cats = CategoryDefinitions;

            // Explicit definitions take precedence; a null or empty collection falls back to
            // categories derived from Scenarios, which then also answer GetSchedulerCategory.
            if (cats == null || cats.Count == 0)
                cats = CategoryDefinitions = GenerateCategoryDefinitions();

            CategoriesViewer.ItemsSource = cats;

            RefreshScheduler(false);

            // Copied to the static setup only here, after the refresh, so later changes to
            // DisplayHeatingModes reach it only on the next load.
            SchedulerDefaultSetup.DisplayHeatingModes = DisplayHeatingModes;
        }

        /// <summary>
        /// Returns null for a null key, or when no generated item's CategoryControl has a matching
        /// CategoryKey; items that have no container yet are skipped.
        /// </summary>
        internal SchedulerCategoryControl GetControlForKey(string categoryKey) {
            SchedulerCategoryControl ctrlCategory;

            if (categoryKey == null)
                return null;

            foreach (object item in CategoriesViewer.Items) {
                ctrlCategory = (SchedulerCategoryControl)FindItemControl(CategoriesViewer, "CategoryControl", item);

                if (ctrlCategory != null) {
                    if (ctrlCategory.CategoryKey == categoryKey)
                        return ctrlCategory;
                }
            }
            return null;
          }
        /// <summary>
        /// controlName must name an element in the item DataTemplate, here CategoryControl.
        /// </summary>
        object FindItemControl(ItemsControl itemsControl, string controlName, object item) {
            // Find the parent content presenter - this is your item container
            var itemContainer = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as ContentPresenter;
            if (itemContainer != null) {
                // re-apply the item container template - this ensures the templated children are "recycled"
                itemContainer.ApplyTemplate();

                // find and return the named control in the template
                return itemContainer.ContentTemplate.FindName(controlName, itemContainer);
            }

            return null;
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only when there are subscribers; of this class's properties, only Scenarios calls
        /// it.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
