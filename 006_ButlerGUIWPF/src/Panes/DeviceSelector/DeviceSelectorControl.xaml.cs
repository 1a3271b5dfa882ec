/*
 * Lets the user filter the device templates from the item database and copy the chosen ones into
 * the selected building part. The constructor fills the four filter combos from the templates,
 * each with an All entry first. Changing a combo or typing in a text box only marks the search
 * button yellow; the grid, bound to the DataContext collection, is refiltered from InitialList
 * when the button is clicked. Selected grid records become their data items and go either to
 * BuildingPartHelper.AddDevices through the paste button or into a DragDropInfo for drag and drop.
 * Selection and error events from the building-part services drive the help line and re-enable
 * pasting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Butler.Project.eib;
using Butler.GUI.WPF.Utilities;
using Butler.GUI.Core;
using Butler.GUI.Core.Services;
using Butler.GUI.WPF.ViewModels;
using System.Collections.ObjectModel;
using Butler.ProjectFile.BaseData;
using Butler.ProjectFile;
using Butler.GUI.WPF.ObjectDictionaries;


namespace Butler.GUI.WPF.Panes.DeviceSelector
{
    public partial class DeviceSelectorControl : UserControl
    {
        #region Declarations
        /// <summary>
        /// Counts the four filter combos in the XAML; Combos_SelectionChanged ignores this many
        /// changes, one per combo when SelectedIndex="0" picks its All entry.
        /// </summary>
        private const int NR_COMBOS = 4;
        private ObservableCollection<string> mManufacturersName = new ObservableCollection<string>();
        public ObservableCollection<string> ManufacturersName { get { return this.mManufacturersName; } private set { this.mManufacturersName = value; } }

        private ObservableCollection<string> mCategories = new ObservableCollection<string>();
        public ObservableCollection<string> Categories { get { return mCategories; } }

        private ObservableCollection<string> mProductType = new ObservableCollection<string>();
        public ObservableCollection<string> ProductType { get { return mProductType; } }

        private ObservableCollection<string> mMediaType = new ObservableCollection<string>();
        public ObservableCollection<string> MediaType { get { return mMediaType; } }

        /// <summary>
        /// The full device list that ApplyFilters works from; the grid's own collection is the
        /// DataContext, and a search only adds or removes devices that appear here.
        /// </summary>
        private ObservableCollection<Device> mInitialList = new ObservableCollection<Device>();
        public ObservableCollection<Device> InitialList { get { return mInitialList; } set { mInitialList = value; } }

        public string RedHelpLineText { get { return Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_InsertDev; } }
        public string BlueHelpLineText { get { return Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_AddSelectedDevices; } }

        /// <summary>
        /// Taken on mouse down in window coordinates and compared with the pointer on each move to
        /// decide when a drag starts.
        /// </summary>
        Point mStartDragPoint;
        /// <summary>
        /// True while DoDragDrop runs, so mouse moves during a drag do not start another one.
        /// </summary>
        bool isDragging;
        /// <summary>
        /// Counts every combo selection change and is not reset anywhere, so only the first
        /// NR_COMBOS changes are ignored.
        /// </summary>
        int combosChanged = 0;
        /// <summary>
        /// Cleared by the search click, so the first key pressed after a search restyles the button
        /// again.
        /// </summary>
        bool textBoxChanged = false;
        #endregion

        public DeviceSelectorControl()
        {
            InitializeComponent();
            CreateCombosList();

            // The paste target follows the selection published by BuildingPartService, and add
            // failures reported by BuildingPartHelper show the error help line.
            BuildingPartService.SelectedObjectChanged += BuildingPartService_SelectedObjectChanged;
            BuildingPartHelper.DeviceErrorMessage += BuildingPartHelper_DeviceErrorMessage;
            Loaded += DeviceSelectorControl_Loaded;
            Unloaded += DeviceSelectorControl_Unloaded;
        }

        // The static service events are attached while the control is loaded and detached when it is unloaded.
        private void DeviceSelectorControl_Loaded(object sender, RoutedEventArgs e)
        {
            BuildingPartService.SelectedObjectChanged -= BuildingPartService_SelectedObjectChanged;
            BuildingPartService.SelectedObjectChanged += BuildingPartService_SelectedObjectChanged;
            BuildingPartHelper.DeviceErrorMessage -= BuildingPartHelper_DeviceErrorMessage;
            BuildingPartHelper.DeviceErrorMessage += BuildingPartHelper_DeviceErrorMessage;
            // A selection made while the control was unloaded becomes the paste target now.
            if (BuildingPartService.SelectObject != null && SelectedBuildingPart.DataContext != BuildingPartService.SelectObject)
            {
                BuildingPartService_SelectedObjectChanged(this, EventArgs.Empty);
            }
        }

        private void DeviceSelectorControl_Unloaded(object sender, RoutedEventArgs e)
        {
            BuildingPartService.SelectedObjectChanged -= BuildingPartService_SelectedObjectChanged;
            BuildingPartHelper.DeviceErrorMessage -= BuildingPartHelper_DeviceErrorMessage;
        }

        // We change the SelectedBuildingPart text, depending on the selected building part.
        // If the help line shows a message that no longer applies, we hide it and enable the paste button again
        void BuildingPartService_SelectedObjectChanged(object sender, EventArgs e)
        {
            BuildingPartViewModel temp = null;
            BuildingPartLineViewModel temp2 = null;
            KnxDeviceViewModel temp3 = null;
            Device device = null;
            RealDeviceViewModel viewModelDevice = null;
            ProcessorViewModel processorModel=null;

            // Each known selection type gets its own label; line and KNX device view models show
            // their FullAddress before the name, and any other type leaves the previous text in
            // place.
            if (BuildingPartService.SelectObject is BuildingPartViewModel)
            {
                temp = BuildingPartService.SelectObject as BuildingPartViewModel;
                SelectedBuildingPart.Text = temp.Name;
            }
            else if ((BuildingPartService.SelectObject is BuildingPartLineViewModel))
            {
                temp2 = BuildingPartService.SelectObject as BuildingPartLineViewModel;
                SelectedBuildingPart.Text = temp2.FullAddress + " " + temp2.Name;
            }
            else if (BuildingPartService.SelectObject is KnxDeviceViewModel)
            {
                temp3 = BuildingPartService.SelectObject as KnxDeviceViewModel;
                SelectedBuildingPart.Text = temp3.FullAddress + " " + temp3.Name;
            }
            else if (BuildingPartService.SelectObject is Device)
            {
                device = BuildingPartService.SelectObject as Device;
                SelectedBuildingPart.Text = device.Name;
            }
            else if (BuildingPartService.SelectObject is RealDeviceViewModel)
            {
                viewModelDevice = BuildingPartService.SelectObject as RealDeviceViewModel;
                SelectedBuildingPart.Text = viewModelDevice.Name;
            }
            else if (BuildingPartService.SelectObject is ProcessorViewModel)
            {
                processorModel = BuildingPartService.SelectObject as ProcessorViewModel;
                SelectedBuildingPart.Text = processorModel.Name;
            }

            // The DataContext, not the text, is the target that PasteButton_Click passes to
            // AddDevices; it is set even when no branch matched, and a null selection makes paste
            // do nothing.
            SelectedBuildingPart.DataContext = BuildingPartService.SelectObject;

            // Any disabled state of the paste button is lifted on a new selection, which also
            // hides the select-devices or select-building-part hint that disabled it.
            if (!PasteButton.IsEnabled || (PasteHelpLine.Visibility == Visibility.Visible && Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_Select_BuildingPart_Msg.Equals(PasteHelpLine.Text)))
            {
                PasteButton.IsEnabled = true;
                PasteHelpLine.Visibility = Visibility.Hidden;
            }
            // An earlier add error is hidden because it belonged to the previous target.
            if (PasteHelpLine.Visibility == Visibility.Visible && PasteHelpLine.Text.Equals(Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_ErrorMessage_AddDevice))
            {
                PasteHelpLine.Visibility = Visibility.Hidden;
                
            }
        }
        #region Event Handling
        void mGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Window-relative, matching the GetPosition(null) used in the move handler.
            mStartDragPoint = e.GetPosition(null);
        }

        void mGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Moves that come from the grid's scroll viewer, scroll bar or thumb are ignored, so
            // dragging a scroll bar never starts a device drag.
            if ((e.OriginalSource is ScrollViewer) || (e.OriginalSource is System.Windows.Controls.Primitives.ScrollBar) ||
                (e.OriginalSource is System.Windows.Controls.Primitives.Thumb))
            {
                return;
            }

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!isDragging)
                {
                    Point currentDragPoint = e.GetPosition(null);
                    // A drag starts only once the pointer has moved farther than the system drag
                    // distance on either axis; with a 4-pixel minimum, moving from (10,10) to
                    // (15,11) starts it because 5 > 4.
                    if (Math.Abs(currentDragPoint.X - mStartDragPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                        Math.Abs(currentDragPoint.Y - mStartDragPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        StartDrag(e);
                    }
                }
            }
        }

        //Handling the Changes in the combobox
        //The first selection changes come from the initialisation of the four combos and are ignored.
        //After that, every change marks the search button, the filters are applied when it is pressed.
        private void Combos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With four combos, the fifth change is the first one that turns the button yellow.
            combosChanged++;
            if (combosChanged > NR_COMBOS)
            {
                SearchButton.Style = (Style)FindResource("YellowButtonStyle");
            }
        }
        //Handling the TextBoxes
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the first key after a search restyles the button, and any key counts, including
            // navigation keys.
            if (!textBoxChanged)
            {
                textBoxChanged = true;
                SearchButton.Style = (Style)FindResource("YellowButtonStyle");
            }
        }

        //When the search Button is pressed we first apply the filters, and after the function, we ull disable the yellow style
        // (default style). We will also set textBoxChanged to false, so that the button will be switched to yellow only when
        // pressing a key
        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            ApplyFilters();
            textBoxChanged = false;
            // A null style returns the button to its default look; combosChanged stays above
            // NR_COMBOS, so later combo changes still mark it.
            SearchButton.Style = null;
        }

        private void PasteButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens until a building-part selection has set the DataContext of
            // SelectedBuildingPart.
            if (SelectedBuildingPart.DataContext != null)
            {
                List<object> Devices = GetSelectedDevices();
                // If the service no longer has a selection although a target label was set, the
                // user is asked to select a building part, and paste stays disabled until the
                // selection changes.
                if (BuildingPartService.SelectObject==null)
                {
                    PasteHelpLine.Visibility = Visibility.Visible;
                    PasteHelpLine.Text=Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_Select_BuildingPart_Msg;
                    PasteButton.IsEnabled = false;

                    return;
                }
                if(Devices.Count>0)
                {
                    // Each selected item is added separately with a copy effect, the NumUpDown
                    // value parsed through its string form and the helper's default point; entries
                    // can be null for records that are not data records.
                    foreach (object Device in Devices)
                    {
                        BuildingPartHelper.AddDevices(SelectedBuildingPart.DataContext, Device, DragDropEffects.Copy, int.Parse(NumUpDown.Value.ToString()), BuildingPartHelper.DefaultPoint,true);
                    }
                }
                else
                {
                    // With no selected records the hint asks for devices, and paste stays disabled
                    // until the grid selection changes.
                    PasteHelpLine.Visibility = Visibility.Visible;
                    PasteHelpLine.Text = Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_SelectDevMsg;
                    PasteButton.IsEnabled = false;
                }
            }

        }
        //When One of the buildingParts failes to paste the selected devices
        private void BuildingPartHelper_DeviceErrorMessage(object sender, EventArgs e)
        {
            // Shown whatever the help line held before; it is hidden again by the next
            // building-part or grid selection change.
            PasteHelpLine.Visibility = Visibility.Visible;
            PasteHelpLine.Text = Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_ErrorMessage_AddDevice;
        }

        //When the selected items in the Xamdatagrid change
        void mGrid_SelectedItemsChanged(object sender, Infragistics.Windows.DataPresenter.Events.SelectedItemsChangedEventArgs e)
        {
            // Mirrors the building-part handler: a new grid selection lifts the select-devices
            // hint and any disabled paste button, and hides an old add error.
            if ((PasteHelpLine.Visibility == Visibility.Visible && Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_SelectDevMsg.Equals(PasteHelpLine.Text))||
                !PasteButton.IsEnabled)
            {
                PasteHelpLine.Visibility = Visibility.Hidden;
                PasteButton.IsEnabled = true;
            }
            if (PasteHelpLine.Visibility == Visibility.Visible && PasteHelpLine.Text.Equals(Properties.Resources.Butler_GUI_WPF_Panes_DeviceSelector_ErrorMessage_AddDevice))
            {
                PasteHelpLine.Visibility = Visibility.Hidden;

            }
        }
        #endregion

        #region Private Methods For FilterSelectedData
        //We go through all of the Devices, and check which ones are not in the filter. 
        //After that we sort them as they should appear.
        //We have to take care of not trying to remove one device, twice (remove all of the objects from the grid, and after
        //that add again the ones, that we have to visualise
        private void ApplyFilters()
        {
            // The grid collection is changed in place, so the grid sees every remove and add.
            ObservableCollection<Device> list = DataContext as ObservableCollection<Device>;
            foreach (Device dev in mInitialList)
            {
                // A device must pass all six filters, and || stops at the first one that fails.
                if (!CheckManufacturerFilter(dev.ManufacturerName) || !CheckCategoriesFilter(dev.ProductFamily) || !CheckStringFilters(dev.OrderNumber, OrderNBTextB) ||
                    !CheckStringFilters(dev.ProductName, ProdNameTB) || !CheckProductTypeFilters(dev.ProductType) || !CheckMediaTypesFilters(dev) )
                {
                    // Removing a device the grid does not hold just returns false, so rejected
                    // devices need no Contains check.
                    list.Remove(dev);
                }
                else
                {
                    // Passing devices are removed and re-added at the end, so after the loop the
                    // grid holds them in InitialList order; grid [C, A] with InitialList [A, B, C]
                    // and B rejected becomes [C, A], then [A, C].
                    if (list.Contains(dev))
                    {
                        list.Remove(dev);
                    }
                    list.Add(dev);
                }
            }
        }
        //Checking the filter regarding Manufacturer
        private bool CheckManufacturerFilter(string manufacturerName)
        {
            // The All entry passes every device; otherwise the selected name must equal the
            // device's manufacturer exactly.
            if (ManufactCombo.SelectedItem.Equals(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter))
            {
                return true;
            }
            if(ManufactCombo.SelectedItem.Equals(manufacturerName))
            {
                return true;
            }
            return false;
        }
        //Checking the filter regarding the Category
        private bool CheckCategoriesFilter(string category)
        {
            // Same rule as the manufacturer filter, applied to ProductFamily.
            if (CategCombo.SelectedItem.Equals(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter))
            {
                return true;
            }
            if (CategCombo.SelectedItem.Equals(category))
            {
                return true;
            }
            return false;
        }
        //Checking the filters regarding Order Number and Product Name. We have to be sure, that there is something in the textbox
        private bool CheckStringFilters(string devString, TextBox tBName)
        {
            // An empty box passes everything; otherwise the test is a case-insensitive substring
            // match, so "23" matches "AB-1234", and a device with no value is rejected.
            if (tBName.Text == "")
            {
                return true;
            }
            else
            {
                if (devString != null && devString.ToLower().Contains(tBName.Text.ToLower()))
                {
                    return true;
                }
                return false;
            }
        }
        //Checking the filter for Media Type
        private bool CheckMediaTypesFilters(Device dev)
        {
            if (MediaCombo.SelectedItem.Equals(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter))
            {
                return true;
            }
            else
            {
                // A device passes if any of its medium entries has the selected name.
                foreach(var medium in dev.MediumTypes)
                {
                    if(MediaCombo.SelectedItem.Equals(medium.Value.Name))
                        return true;
                }
                //if the device doesn't have any defined medium, it will be rejected
                return false;
            }
        }
        //Checking the filter for Product Type
        private bool CheckProductTypeFilters(string productType)
        {
            // Exact match against ProductType, with the All entry passing every device.
            if (ProductTypeCombo.SelectedItem.Equals(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter))
            {
                return true;
            }
            if (ProductTypeCombo.SelectedItem.Equals(productType))
            {
                return true;
            }
            return false;
        }
        #endregion

        //Creates the items source for the combobox, and adds the "All" object, that stands for every object(if is selected, no filter must have selected items).
        void CreateCombosList()
        {
            // All is added first to each list, so the XAML SelectedIndex of 0 selects it.
            mCategories.Add(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter);
            mProductType.Add(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter);
            mMediaType.Add(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter);
            mManufacturersName.Add(Properties.Resources.Butler_GUI_WPF_Pane_DeviceSelector_All_Filter);
            // The template dictionary is enumerated under its SyncRoot lock, so code locking the
            // same object cannot change it during the loop.
            lock (ItemDatabase.Instance.KnxDeviceTemplates.SyncRoot)
            {
                foreach (Device e in ItemDatabase.Instance.KnxDeviceTemplates.Values)
                {
                    // The Contains checks keep each list free of duplicates, and values appear in
                    // template enumeration order.
                    if (!mManufacturersName.Contains(e.ManufacturerName))
                    {
                        mManufacturersName.Add(e.ManufacturerName);
                    }
                    if (!mCategories.Contains(e.ProductFamily))
                    {
                        mCategories.Add(e.ProductFamily);
                    }
                    if (!mProductType.Contains(e.ProductType))
                    {
                        mProductType.Add(e.ProductType);
                    }
                    foreach (var medium in e.MediumTypes)
                    {
                        if (!mMediaType.Contains(medium.Value.Name))
                        {
                            mMediaType.Add(medium.Value.Name);
                        }
                    }
                }
            }
            
        }

        //Getting the selected data from the grid, converting to the type of data, that is stocket in the grid and melting it to a list.
        //That is later on returned to the method, that calls this function
        private List<object> GetSelectedDevices()
        {
            List<object> selectedDev = new List<object>();
            if (mGrid.SelectedItems.Records.Count > 0)
            {
                Infragistics.Windows.DataPresenter.SelectedRecordCollection records = mGrid.SelectedItems.Records;
                foreach (Infragistics.Windows.DataPresenter.Record rec in records)
                {
                    // ConvertRecord returns null for records that are not data records, and the
                    // null is still added, so the list has one entry per selected record.
                    object temp = ConvertRecord(rec);
                    selectedDev.Add(temp);
                }
            }

            return selectedDev;
        }

        #region Drag and Drop
        //Starting drag from the device Grid
        void StartDrag(MouseEventArgs e)
        {
            List<object> selectedDev = new List<object>();
            isDragging = true;
            selectedDev = GetSelectedDevices();

            //for saving the Key of the device, so that we will be able to find it again in the building part, from wich
            //the drag will start
            String keysString = "";
            // Only Device items contribute keys, each followed by '+'; keys K1 and K2 give
            // "K1+K2+".
            foreach (var dev in selectedDev)
            {
                if (dev is Device)
                {
                    Device devL = dev as Device;
                    keysString = keysString + devL.Key + "+";
                }
            }
            // The selected items and the key string travel together as the drag data.
            DragDropInfo objDndInfo = new DragDropInfo(selectedDev,keysString);

            DataObject dragData = new DataObject(objDndInfo);
            // DoDragDrop blocks until the drop ends and offers only Copy, so isDragging stays true
            // for the whole drag.
            DragDrop.DoDragDrop(mGrid, dragData, DragDropEffects.Copy);

            isDragging = false;
        }
        #endregion

        //Cheking, if te clicked data is a correct one. If it is, it converts it into a Record, if not, then a NULL pointer will
        //be passed back
        private object ConvertRecord(Infragistics.Windows.DataPresenter.Record rec)
        {
            object obj = null;
            // Only a DataRecord carries a DataItem; every other record kind yields null.
            if (rec != null && rec is Infragistics.Windows.DataPresenter.DataRecord)
            {
                Infragistics.Windows.DataPresenter.DataRecord dataRec = (Infragistics.Windows.DataPresenter.DataRecord)rec;
                obj = dataRec.DataItem;
            }
            return obj;
        }
    }
}
