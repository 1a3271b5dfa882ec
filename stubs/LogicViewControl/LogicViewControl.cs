/*
 * A plain stand-in for the logic-diagram renderer LogicViewControl (a Windows Forms control whose
 * code is not in the first commit; it is compiled into Butler.GUI.WPF, because its members name
 * that assembly's project model and status events). It draws no diagram: it lists the logic
 * devices and KNX devices of the active building part, and a click on one makes it the selected
 * object and raises SelectionChanged. It reports no status of its own.
 */
using System;
using System.Windows.Forms;
using Butler.Configurator.Events;
using Butler.Project.Application;
using Butler.Project.eib;
using Butler.ProjectFile.Structure;

namespace Butler.GUI.WPF.Views.Logic
{
    public class LogicViewControl : UserControl
    {
        private readonly ListBox mList = new ListBox();

        public LogicViewControl()
        {
            mList.Dock = DockStyle.Fill;
            mList.FormattingEnabled = true;
            mList.Format += List_Format;
            mList.SelectedIndexChanged += List_SelectedIndexChanged;
            Controls.Add(mList);
        }

        public event StatusEventHandler StatusChanged;

        public event EventHandler SelectionChanged;

        public object SelectedObject { get; private set; }

        public Butler.ProjectFile.Project ActiveProject { get; set; }

        public BuildingPart ActiveBuildingPart { get; set; }

        public void Clear()
        {
            mList.Items.Clear();
        }

        /// <summary>
        /// Shows the logic devices and then the KNX devices of the active building part.
        /// </summary>
        public void UpdateOnProject()
        {
            mList.Items.Clear();
            if (ActiveBuildingPart == null) return;
            foreach (AbstractProcessor processor in ActiveBuildingPart.LogicDevices) mList.Items.Add(processor);
            foreach (Device device in ActiveBuildingPart.KnxDevices) mList.Items.Add(device);
        }

        private void List_Format(object sender, ListControlConvertEventArgs e)
        {
            AbstractProcessor processor = e.ListItem as AbstractProcessor;
            Device device = e.ListItem as Device;
            if (processor != null) e.Value = processor.Description.Value;
            else if (device != null) e.Value = device.Name;
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedObject = mList.SelectedItem;
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }
    }
}
