/*
 * Builds a pane that offers the device templates from the shared item database for selection: the
 * constructor copies every template into an observable list, binds the control to that list
 * through its DataContext, and also seeds the control's InitialList with the same devices in the
 * same order.
 */
namespace Butler.GUI.WPF.Panes.DeviceSelector {
    using Butler.Configurator;
    using Butler.GUI.Core;
    using Butler.ProjectFile.BaseData;
    using System.Collections.ObjectModel;
    using Butler.Project.eib;

    public class DeviceSelectorPane : AbstractPane<System.Windows.UIElement> {
        private DeviceSelectorControl mDeviceSelectorControl;
        private ObservableCollection<Butler.Project.eib.Device> mDevicesList;

        public override System.Windows.UIElement Content {
            get { return mDeviceSelectorControl; }
        }

        public DeviceSelectorPane() {
            this.CreateDevicesList();
            this.mDeviceSelectorControl = new DeviceSelectorControl();
            this.mDeviceSelectorControl.DataContext = this.mDevicesList;

            foreach (Butler.Project.eib.Device device in this.mDevicesList) {
                this.mDeviceSelectorControl.InitialList.Add(device);
            }
        }

        /// <summary>
        /// Must run before the control is created, because the constructor reads mDevicesList right
        /// after.
        /// </summary>
        private void CreateDevicesList() {
            this.mDevicesList = new ObservableCollection<Butler.Project.eib.Device>();

            foreach (Butler.Project.eib.Device device in ItemDatabase.Instance.KnxDeviceTemplates.Values) {
                this.mDevicesList.Add(device);
            }
        }

    }
}
