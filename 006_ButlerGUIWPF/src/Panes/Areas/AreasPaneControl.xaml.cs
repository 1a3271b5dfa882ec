namespace Butler.GUI.WPF.Panes.Areas {
    using Butler.GUI.WPF.ViewModels;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Butler.GUI.WPF.Commands;
    using Butler.GUI.Core.ViewModels;
    
    
    /// <summary>
    /// Interaktionslogik für AreasPaneControl.xaml
    /// </summary>
    public partial class AreasPaneControl : UserControl, INotifyPropertyChanged {
        
        //Field backing Topology
        private TopologyViewModel mTopology;

        public AreasPaneControl() {
            this.InitializeComponent();

            //Register event for SelectedItemChanged of the TreeViewArea
            this.mTreeViewAreas.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.mTreeViewAreas_SelectedItemChanged);
            this.mTreeViewAreas.KeyDown += this.TreeViewAreas_KeyDown;
            this.mToolbarButtonAddArea.Content = Commands.AddAreaCommand.Text;
            this.mToolbarButtonAddLine.Content = Commands.AddLineCommand.Text;
            this.mToolbarButtonDelete.Content = Commands.DeleteAreaCommand.Text;
            
        }

        private void mTreeViewAreas_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {

            //Determine if a line or area is selected 
            if (this.mTreeViewAreas.SelectedItem is LineViewModel) {
                this.mToolbarButtonDelete.Command = Commands.DeleteLineCommand;
                this.mToolbarButtonDelete.Content = Commands.DeleteLineCommand.Text;
            } else if (this.mTreeViewAreas.SelectedItem is AreaViewModel) {
                //Area is selected
                this.mToolbarButtonDelete.Command = Commands.DeleteAreaCommand;
                this.mToolbarButtonDelete.Content = Commands.DeleteAreaCommand.Text;
            }
        }

        /// <summary>
        /// Catches Keyevents of the TreeView 
        /// If F2 is pressed set the textbox into EditMode
        /// </summary>
        /// <param name="sender">Object which sends the event</param>
        /// <param name="e">KeyEventArgs</param>
        private void TreeViewAreas_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.F2) {
                //Cast current selected item as the defined object to get access to the properties
                if (this.mTreeViewAreas.SelectedItem is TreeViewItemViewModel)
                    {
                    TreeViewItemViewModel curItem = this.mTreeViewAreas.SelectedItem as TreeViewItemViewModel;
                    if (curItem.EditOnF2)
                    {
                        curItem.IsInEditMode = true;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Gets/sets the topology to be used as data object.
        /// </summary>
        public TopologyViewModel Topology {
            get {
                return this.mTopology;
            }
            set {
                if (this.mTopology != value) {
                    //Dispose old topology
                    if (this.mTopology != null) {
                        this.mTopology.Dispose();
                    }

                    this.mTopology = value;

                    //Notify change
                    this.OnNotifyPropertyChanged(new PropertyChangedEventArgs("Topology"));
                }
            }
        }

        /// <summary>
        /// Notify that a property has changed.
        /// </summary>
        /// <param name="e">Detailled info about the changed property</param>
        protected virtual void OnNotifyPropertyChanged(PropertyChangedEventArgs e) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Returns the treeview.
        /// </summary>
        internal System.Windows.Controls.TreeView TreeView {
            get {
                return this.mTreeViewAreas;
            }
        }

        #region implements INotifyPropertyChanged

        /// <summary>
        /// Is raised when the value of one of the properties of this model changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
