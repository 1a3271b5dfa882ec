/*
 * Hosts the building-part tree and turns each building part view model into the children the tree
 * displays. The control owns the root collection of BuildingPartViewModel instances and handles F2
 * in the tree by switching the selected item into edit mode; the selected item is published to
 * BuildingPartService, and devices dropped from the device selector are added to the item they are
 * dropped on. BuildingPartConverter works one way
 * only: for each BuildingPartViewModel it bundles sub-parts, lines, devices without a line and
 * logical devices into one CompositeCollection.
 */
#region +++ using directives +++
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


using System.Collections.ObjectModel;

using Butler.GUI.WPF.ViewModels;
using Butler.GUI.WPF.Utilities;
using System.Globalization;
using Butler.Project;
using Butler.Project.eib;

using Butler.ProjectFile.Structure;

using Butler.GUI.Core.ViewModels;
using Butler.GUI.Core.Services;
using Butler.GUI.WPF.ObjectDictionaries;
#endregion

namespace Butler.GUI.WPF.Panes.BuildingStructure
{
    /// <summary>
    /// Interaction logic for BuildingStructureControl.xaml
    /// </summary>
    public partial class BuildingStructureControl : UserControl
    {
        /// <summary>
        /// Root view models; created before InitializeComponent, so the collection already exists
        /// while the markup loads and the property never returns null.
        /// </summary>
        [NonSerialized]
        ObservableCollection<BuildingPartViewModel> mBuildingPartViews;

        #region Life cycle

        /// <summary>
        /// Constructor
        /// </summary>
        public BuildingStructureControl()
        {
            mBuildingPartViews = new ObservableCollection<BuildingPartViewModel>();
            
            InitializeComponent();

            // Must follow InitializeComponent, because mBuildingPartsTree is assigned only there.
            mBuildingPartsTree.KeyDown += new KeyEventHandler(BuildingPartsTree_KeyDown);
            mBuildingPartsTree.SelectedItemChanged += BuildingPartsTree_SelectedItemChanged;
            mBuildingPartsTree.Drop += BuildingPartsTree_Drop;
        }

        // The selected item is where the device selector pastes to.
        private void BuildingPartsTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            BuildingPartService.SelectObject = e.NewValue;
        }

        // Devices dragged from the device selector are added to the item they are dropped on.
        private void BuildingPartsTree_Drop(object sender, DragEventArgs e)
        {
            DragDropInfo info = e.Data.GetData(typeof(DragDropInfo)) as DragDropInfo;
            FrameworkElement target = e.OriginalSource as FrameworkElement;
            if (info == null || target == null) return;
            foreach (object device in info.Items)
                BuildingPartHelper.AddDevices(target.DataContext, device, e.Effects, 1, e.GetPosition(mBuildingPartsTree), true);
        }

        private void BuildingPartsTree_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 acts only on selected items deriving from TreeViewItemViewModel; items with
            // EditOnF2 false, and all other keys, are left alone and e.Handled stays unset.
            if (e.Key == Key.F2 && mBuildingPartsTree.SelectedItem is TreeViewItemViewModel)
            {
                TreeViewItemViewModel selectedItem = mBuildingPartsTree.SelectedItem as TreeViewItemViewModel;
                if (selectedItem.EditOnF2)
                    selectedItem.IsInEditMode = true;
            }
        }

        #endregion

        /// <summary>
        /// Gets all displayed <see cref="BuildingPartViewModel"/> of the dialog. 
        /// </summary>
        public ObservableCollection<BuildingPartViewModel> BuildingPartViews
        {
            get { return mBuildingPartViews; }
        }

        /// <summary>
        /// Gets the building part tree.
        /// </summary>
        public TreeView BuildingPartsTree
        {
            get { return mBuildingPartsTree; }
        }
    }

    /// <summary>
    /// Konvertiert das ViewModel <see cref="BuildingPartViewModel"/> in eine Collection: <see cref="System.Windows.Data.CompositeCollection"/>.
    /// </summary>
    public class BuildingPartConverter : IValueConverter
    {
        /// <summary>
        /// Anything that is not a BuildingPartViewModel, including null, yields null, so such an
        /// item gets no children.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BuildingPartViewModel itemViewModel = value as BuildingPartViewModel;

            if (itemViewModel == null)
                return null;

            BuildingPart buildingPart = itemViewModel.BuildingPart;

            // A fresh snapshot on every call: devices already on a line are left out here, and the
            // collection is not refilled if KnxDevices changes later.
            ObservableCollection<KnxDeviceViewModel> unassignedKnx = new ObservableCollection<KnxDeviceViewModel>();

            foreach (Device device in buildingPart.KnxDevices)
                if (device.Line == null)
                    unassignedKnx.Add(new KnxDeviceViewModel(device));

            // Zu einer Sammlung gebündelt: Unterbaugruppe, Linien, knx-Geräte und logische Geräte
            CompositeCollection compositeCollection = new CompositeCollection()    
            {
                new CollectionContainer   { Collection = itemViewModel.BuildingParts},
                new CollectionContainer   { Collection = itemViewModel.BuildingPartLines},
                new CollectionContainer   { Collection = unassignedKnx},
                new CollectionContainer   { Collection = itemViewModel.LogicDevices}
            };


            // Container order sets display order: with two sub-parts, one line and one device
            // without a line, the tree shows part, part, line, device, then the logical devices.
            return compositeCollection;
        }

        /// <summary>
        /// Only one-way bindings are supported; a two-way binding would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
