/*
 * Shows one scheduler category, taken from DataContext as a SchedulerCategory, as a grid of that
 * category's scenarios drawn from the shared SchedulerWorkspace singleton. Adding, deleting,
 * loading and the ControlReference "Scenarios" notification all reassign the grid's DataSource
 * from the filtered Scenarios query. CellActivating records the cell in use so that a later
 * checkbox click knows its day column and its scenario. When the field layout initialises, the
 * Name column's presenter is replaced by an editor built for the category's reference type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;

namespace Butler.Library.Processors.GUI.Scheduler_GUI {
    /// <summary>
    /// Interaction logic for SchedulerCategoryControl.xaml
    /// </summary>
    public partial class SchedulerCategoryControl: UserControl {
        /// <summary>
        /// Null until the grid first activates a cell; CheckBox_Click reads the Tag of its field
        /// and its Record.
        /// </summary>
        private Cell _activatedCell;

        public static readonly DependencyProperty HasPresenceProperty = DependencyProperty.Register(
			"HasPresence",
			typeof (bool),
			typeof(SchedulerCategoryControl),
			new PropertyMetadata(false));

        public SchedulerCategoryControl() {
            this.InitializeComponent();
			// Both handlers are attached to the shared workspace, so every instance of this
			// control receives the same notifications.
			SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);

			SchedulerConfiguratorGrid.CellActivating += new EventHandler<CellActivatingEventArgs>(SchedulerConfiguratorGrid_CellActivating);
			SchedulerConfiguratorGrid.FieldLayoutInitialized += new EventHandler<FieldLayoutInitializedEventArgs>(SchedulerConfiguratorGrid_FieldLayoutInitialized);
            
			SchedulerWorkspace.Instance.ControlReference.PropertyChanged += new PropertyChangedEventHandler(ControlReference_PropertyChanged);

			this.Loaded += new RoutedEventHandler(SchedulerCategoryControl_Loaded);
			this.Unloaded += new RoutedEventHandler(SchedulerCategoryControl_Unloaded);
        }

		private void SchedulerCategoryControl_Loaded(object sender, RoutedEventArgs e) {
			SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);
			SchedulerWorkspace.Instance.ControlReference.PropertyChanged -= new PropertyChangedEventHandler(ControlReference_PropertyChanged);
			SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
			SchedulerWorkspace.Instance.ControlReference.PropertyChanged += new PropertyChangedEventHandler(ControlReference_PropertyChanged);
		}

		private void SchedulerCategoryControl_Unloaded(object sender, RoutedEventArgs e) {
			SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);
			SchedulerWorkspace.Instance.ControlReference.PropertyChanged -= new PropertyChangedEventHandler(ControlReference_PropertyChanged);
		}

        void ControlReference_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case "Scenarios":
                    // The grid is handed a fresh filtered sequence instead of being left to track
                    // the collection itself.
                    this.SchedulerConfiguratorGrid.DataSource = this.Scenarios;
                    break;
			}
        }

        public bool HasPresence {
            get { return (bool)GetValue(HasPresenceProperty); }
            set { SetValue(HasPresenceProperty, value); }
        }

        public string CategoryKey {
            // Every category property below casts DataContext, so each throws if DataContext is
            // null or is not a SchedulerCategory.
            get { return ((SchedulerCategory)this.DataContext).Key; }
        }

        /// <summary>
        /// Gets the Display Name of the category.
		/// If no Name is set, the key is returned.
        /// </summary>
        public string CategoryName {
            get {
				string name = ((SchedulerCategory)this.DataContext).Name;
                // For example, Name "" with Key "heat" returns "heat".
                if (string.IsNullOrEmpty(name)) name = this.CategoryKey;
                return name;
            }
        }
		private Type ReferenceType {
			get { return ((SchedulerCategory)this.DataContext).ReferenceType; }
		}

		public bool SingleWeekDaySetup {
			get { return ((SchedulerCategory)this.DataContext).SingleWeekDaySetup; }
		}

		public bool GroupWeekDaySetup {
			get { return ((SchedulerCategory)this.DataContext).GroupWeekDaySetup; }
		}

		private IEnumerable<SchedulerScenario> Scenarios {
			get { return SchedulerWorkspace.Instance.GetScenariosForCategory(this.CategoryKey); }
		}

		public SchedulerScenario GetLastScenario( bool last ) {
			IEnumerable<SchedulerScenario> scenarios = this.Scenarios;
			// Returns null when the category has no scenarios.
			if (scenarios == null || scenarios.Count() == 0) return null;
			// With three scenarios, last=true gives the element at index 2 and false gives index
			// 0.
			return last ? scenarios.ElementAt(scenarios.Count()-1) : scenarios.ElementAt(0);
        }

        /*** Column Functionality *******************************************************************/
        private void AddNewScenarioRow() {
			SchedulerScenario scenario = this.CreateNewScenario();
			// The scenario goes into the workspace's shared list, not the grid; the rebind on the
			// next line makes it appear.
			SchedulerWorkspace.Instance.Scenarios.Add(scenario);
			SchedulerConfiguratorGrid.DataSource = this.Scenarios;
			// Validation runs only once the new scenario is in the list and shown.
			SchedulerWorkspace.Instance.WeekDaySetupValidation( scenario );
        }


		void deleteScenarioButton_Click(object sender, RoutedEventArgs e) {
			// The delete button's DataContext is bound to the row's DataItem in XAML, so this is
			// that row's scenario.
			SchedulerScenario scenario = (SchedulerScenario)((Button)sender).DataContext;

			// Clears the workspace selection if it points at one of the intervals being removed;
			// the loop stops at the first match.
			foreach (SchedulerInterval interval in scenario.Intervals) {
				if (interval.Equals(SchedulerWorkspace.Instance.SelectedInterval)) {
					SchedulerWorkspace.Instance.SelectedInterval = null;
					break;
				}
			}

			SchedulerWorkspace.Instance.Scenarios.Remove(scenario);
			this.SchedulerConfiguratorGrid.DataSource = this.Scenarios;
		}

		void UserControl_Loaded(object sender, RoutedEventArgs e) {
			this.SchedulerConfiguratorGrid.DataSource = this.Scenarios;

			// Field 0 is Presence and field 1 is Name, following their order in the XAML, so
			// reordering the fields would swap which column each branch shows.
			if (((SchedulerCategory)this.DataContext).HasPresence) {
				SchedulerConfiguratorGrid.Records.FieldLayout.Fields[0].Visibility = Visibility.Visible;
				SchedulerConfiguratorGrid.Records.FieldLayout.Fields[1].Visibility = Visibility.Collapsed;
			} else {
				SchedulerConfiguratorGrid.Records.FieldLayout.Fields[0].Visibility = Visibility.Collapsed;
				SchedulerConfiguratorGrid.Records.FieldLayout.Fields[1].Visibility = Visibility.Visible;
			}

			this.Category.Text = this.CategoryName;
		}

		void Scheduler_PropertyChanged( object sender, PropertyChangedEventArgs e ) {
			switch (e.PropertyName) {
				case "SelectedScenario":
					// Clears this grid's active record only when a scenario from another category
					// is selected; a null selection leaves it as it is.
					if( SchedulerWorkspace.Instance.SelectedScenario != null &&
                      !this.CategoryKey.Equals( SchedulerWorkspace.Instance.SelectedScenario.Category ) ) this.SchedulerConfiguratorGrid.ActiveRecord = null;
					break;
			}
		}

		#region Header Actions
		void TextBlock_MouseDown(object sender, MouseButtonEventArgs e) {
			this.AddNewScenarioRow();
		}
		#endregion 

		#region Cell Box Validation
		/*** CellBox-Behaviour *********************************************************************/
		void SchedulerConfiguratorGrid_CellActivating(object sender, CellActivatingEventArgs e) {
			this._activatedCell = e.Cell;
		}
        #endregion

		#region CollectionViewProperties
		/*** CollectionView *********************************************************************/
		void SchedulerConfiguratorGrid_FieldLayoutInitialized(object sender, FieldLayoutInitializedEventArgs e) {
			// Runs when the grid initialises its field layout, so the Name column gets its editor
			// before rows are shown.
			this.CreateCellValuePresenterStyleForNameColumn();
		}

		private void CheckBox_Click(object sender, RoutedEventArgs e) {
			// Does nothing unless the category uses single or group week-day setup, or before any
			// cell has been activated.
			if (!this.SingleWeekDaySetup && !this.GroupWeekDaySetup) return;
			if (this._activatedCell == null) return;
			CheckBox checkBox = (CheckBox)sender;

			// The day and the record come from the last activated cell, not from the checkbox, so
			// that cell must be activated before Click fires. Only the day columns carry a
			// DayOfWeek Tag, so the Presence column gives null here.
			DayOfWeek? day = ( _activatedCell.Field.Tag as DayOfWeek? );
			DataRecord   record   = _activatedCell.Record;

			if (record.DataItem is SchedulerScenario) {
				SchedulerScenario scenario = (SchedulerScenario)record.DataItem;
				// Only checking a box triggers validation; unchecking leaves the rest to the
				// two-way binding.
				if (checkBox.IsChecked.Value) {
					if (day != null) {
						DayOfWeek d = (DayOfWeek)day;
						SchedulerWorkspace.Instance.WeekDaySetupValidation(scenario, d);
					} else {
						// Runs for the Presence column and for any field whose Tag holds no day.
						SchedulerWorkspace.Instance.WeekDaySetupValidation(scenario);
					}
				}
			} 
		}
		#endregion

		#region Private Methods
		private SchedulerScenario CreateNewScenario() {
			SchedulerScenario scenario = ((SchedulerCategory)this.DataContext).CreateNewScenario();
			// Overwrites the key set by the category so that the Scenarios filter for this control
			// will include the new scenario.
			scenario.Category = this.CategoryKey;

			return scenario;
		}

        /// <summary>
        /// Creates a New Cell Value Presenter Style at Runtime for the Refence Column.
        /// The Style is based on an Override Template, inside there is a visual tree based on a UserControl.
        /// This can be used to Integrate the UserControl into the XamDataGrid.
        /// The ValuePresenter Style is based on the TemplateControl, this control displays an Object.
        /// </summary>
		private void CreateCellValuePresenterStyleForNameColumn() {
			Type type = ((SchedulerCategory)this.DataContext).ReferenceType;
			FrameworkElement editor = EditorManager.CreateEditors(type);

            // When no editor is created, the Name column keeps its plain text presenter.
            if (editor != null) {
                FieldSettings settings = new FieldSettings();
                settings.LabelClickAction = LabelClickAction.Nothing;
                settings.AllowResize = false;
                // Each cell is capped at 60 pixels wide and cannot be resized.
                settings.CellMaxWidth = 60;

                Style editorPresenterStyle = new Style();
                editorPresenterStyle.TargetType = typeof(CellValuePresenter);

                System.Windows.Controls.ControlTemplate editorControlTemplate = new System.Windows.Controls.ControlTemplate(typeof(CellValuePresenter));

                // Only the editor's type is used: each cell builds a new instance of that type,
                // and the instance created above is not placed in the grid.
                FrameworkElementFactory editorTemplate = new FrameworkElementFactory(editor.GetType());
                // Each editor's DataContext is the row's Reference, bound two-way, so edits in the
                // editor are written back to the scenario.
                Binding editorBinding = new Binding("DataItem.Reference");
                editorBinding.Mode = BindingMode.TwoWay;

                editorTemplate.SetBinding(FrameworkElement.DataContextProperty, editorBinding);
                editorControlTemplate.VisualTree = editorTemplate;

                editorPresenterStyle.Setters.Add(new Setter() { Property = CellValuePresenter.TemplateProperty, Value = editorControlTemplate });

                settings.CellValuePresenterStyle = editorPresenterStyle;

                // This replaces the Name field's whole Settings object, not single values within
                // it.
                SchedulerConfiguratorGrid.FieldLayouts[0].Fields["Name"].Settings = settings;
                Console.WriteLine(SchedulerConfiguratorGrid.FieldLayouts[0].Fields["Name"].Name);
            }           
		}
		#endregion
	}
}
