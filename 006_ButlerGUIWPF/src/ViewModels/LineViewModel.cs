using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Butler.Core.Collections;
using Butler.GUI.Core;
using Butler.GUI.Core.Services;
using Butler.GUI.Core.ViewModels;
using Butler.GUI.WPF.Common;
using Butler.ProjectFile.Structure;
using Butler.Project.eib;
using Welrelia.Core.Common.Configuration;
using Line = Butler.Project.eib.Line;

namespace Butler.GUI.WPF.ViewModels
{
    /// <summary>
    /// ViewModel class for the Line class 
    /// </summary>
    public class LineViewModel : TreeViewItemViewModel, IConfigurableObject
    {
        private Line mLine;
        private ObservableCollection<KnxDeviceViewModel> mKnxDevices;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineViewModel"/> class.
        /// </summary>
        /// <param name="line">The line.</param>
        public LineViewModel(Line line)
        {
            if (line == null) throw new ArgumentNullException("line");

            mLine = line;

            mSectionChangedEventHandler = SectionChangedEventHandler;

            // Fill KNX-devices into collection
            mKnxDevices = new ObservableCollection<KnxDeviceViewModel>();
            foreach (Device d in mLine.Devices)
            {
                mKnxDevices.Add(new KnxDeviceViewModel(d));
            }
            mLine.Devices.CollectionChanged += Devices_CollectionChanged;
            mKnxDevices.CollectionChanged += DevicesViewModels_CollectionChanged;
        }

        /// <summary>
        /// Event-Handler for DevicesViewModels_CollectionChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void DevicesViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (KnxDeviceViewModel deviceModel in e.NewItems)
                    {
                        if (!Line.Devices.Contains(deviceModel.KnxDevice)) Line.Devices.Add(deviceModel.KnxDevice);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (KnxDeviceViewModel deviceViewModel in e.OldItems)
                    {
                        if (Line.Devices.Contains(deviceViewModel.KnxDevice)) Line.Devices.Remove(deviceViewModel.KnxDevice);
                        deviceViewModel.Dispose();
                    }
                    break;
            }

        }

        /// <summary>
        /// Event-Handler for changes in the KnxDevices-Collection in the Line
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            KnxDeviceViewModel deviceViewModel;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var device in e.NewItems)
                    {
                        deviceViewModel = mKnxDevices.FirstOrDefault(deviceModel => deviceModel.KnxDevice == (Butler.Project.eib.Device)device);
                        if (deviceViewModel == null)
                        {
                            deviceViewModel = new KnxDeviceViewModel((Butler.Project.eib.Device)device);
                            mKnxDevices.Add(deviceViewModel);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:

                    foreach (var device in e.OldItems)
                    {
                        deviceViewModel = mKnxDevices.FirstOrDefault(deviceModel => deviceModel.KnxDevice == (Butler.Project.eib.Device)device);
                        if (deviceViewModel != null)
                        {
                            deviceViewModel.Dispose();
                            mKnxDevices.Remove(deviceViewModel);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Gets the KnxDevices of the Line
        /// </summary>
        /// <value>The KnxDevices of the Line</value>
        public ObservableCollection<KnxDeviceViewModel> KnxDevices
        {
            get { return mKnxDevices; }
        }

        /// <summary>
        /// Gets the Line
        /// </summary>
        /// <value>The Line</value>
        public Line Line
        {
            get { return mLine; }
        }

        /// <summary>
        /// The name of the Line
        /// </summary>
        /// <value>The name of the Line</value>
        public string Name
        {
            get { return mLine.Name; }
            set
            {
                if (mLine.Name == value) return;

                mLine.Name = value;
                NotifyPropertyChanged("Name");
                UpdateSection();
                StatusbarService.UpdateStatusbar();
            }
        }

        /// <summary>
        /// Gets the full address (area and line)
        /// </summary>
        /// <value>The full address.</value>
        public string FullAddress
        {
            get
            {
                Area a = mLine.Parent as Area;
                string str = a != null && a.Address > -1 ? a.Address.ToString() : "-";
                str = str + "." + (Address > -1 ? Address.ToString() : "-");
                return str;
            }
        }

        /// <summary>
        /// Returns the line-address the Line 
        /// </summary>
        /// <value>The address the line</value>
        public short Address
        {
            get { return mLine.Address; }
        }

        /// <summary>
        /// Used to init this ViewModel-Instance
        /// </summary>
        /// <param name="section">The configuration-section.</param>
        public void Init(CfgSection section)
        {
            if (section != null)
            {
                section.Parameters["Name"].Value = this.Name;
                section.Parameters["Address"].Value = this.Address;
            }
        }

        [NonSerialized]
        private CfgSection mSection;
        [NonSerialized]
        private readonly CfgNode.ChangedEventHandler mSectionChangedEventHandler;

        /// <summary>
        /// Method to react on changed settings of the Line
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Welrelia.Core.Common.Configuration.CfgParameterEventArgs"/> instance containing the event data.</param>
        private void SectionChangedEventHandler(object sender, CfgParameterEventArgs ea)
        {
            ReadSettings();
        }

        /// <summary>
        /// Method to read the state of new values-object
        /// </summary>
        public void ReadSettings()
        {
            Name = mSection.Parameters["Name"].ValueAsString;
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <value>The section.</value>
        public CfgSection Section
        {
            get
            {
                if (mSection == null)
                {   // load section from SectionLoader
                    var section = SectionLoader.LoadSection(this, "LineDef.Dat", "Line");
                    Section = section;
                }
                return mSection;
            }
            protected set
            {
                if (mSection != null)
                    mSection.RemoveChangedEventHandler(this, mSectionChangedEventHandler);
                mSection = value;
                if (mSection != null)
                    mSection.AddChangedEventHandler(this, mSectionChangedEventHandler);
            }
        }

        /// <summary>
        /// Updates the section with new values.
        /// </summary>
        private void UpdateSection()
        {
            if (mSection == null) return;
            if (mSection.Parameters["Name"].ValueAsString != Name)
                mSection.Parameters["Name"].Value = Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources.
                mLine.Devices.CollectionChanged -= Devices_CollectionChanged;
                mKnxDevices.CollectionChanged -= DevicesViewModels_CollectionChanged;
                if (mSection != null)
                {
                    mSection.RemoveChangedEventHandler(this, mSectionChangedEventHandler);
                    mSection = null;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// BuildingPartLine Specialization of LineViewModel
    /// </summary>
    public class BuildingPartLineViewModel : LineViewModel
    {
        private BuildingPart mBuildingPart;
        private ObservableCollection<KnxDeviceViewModel> mKnxDevicesOfBuildingPart;

        #region Construction & initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingPartLineViewModel"/> class.
        /// </summary>
        /// <param name="buildingPart">The building part.</param>
        /// <param name="line">The line.</param>
        public BuildingPartLineViewModel(BuildingPart buildingPart, Line line)
            : base(line)
        {
            mBuildingPart = buildingPart;

            mBuildingPart.KnxDevices.CollectionChanged += PartKnxDevices_CollectionChanged;

            // Fill KNX-devices belonging to that line and buildingPart into collection
            mKnxDevicesOfBuildingPart = new ObservableCollection<KnxDeviceViewModel>();
            foreach (var device in mBuildingPart.KnxDevices)
            {
                if (device.Line == Line)
                {
                    var deviceModel = new KnxDeviceViewModel(device);
                    mKnxDevicesOfBuildingPart.Add(deviceModel);
                }
            }

            KnxDevices.CollectionChanged += KnxDevices_CollectionChanged;
        }
        #endregion

        /// <summary>
        /// Event handler for the PartKnxDevices CollectionChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PartKnxDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            KnxDeviceViewModel deviceViewModel;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var device in e.NewItems)
                    {
                        if (((Device)device).Line != Line) continue;

                        deviceViewModel = mKnxDevicesOfBuildingPart.FirstOrDefault(deviceModel => deviceModel.KnxDevice == (Device)device);
                        if (deviceViewModel == null)
                        {
                            deviceViewModel = new KnxDeviceViewModel((Device)device);
                            mKnxDevicesOfBuildingPart.Add(deviceViewModel);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:

                    foreach (var device in e.OldItems)
                    {
                        deviceViewModel = mKnxDevicesOfBuildingPart.FirstOrDefault(deviceModel => deviceModel.KnxDevice == (Device)device);
                        if (deviceViewModel != null)
                        {
                            deviceViewModel.Dispose();
                            mKnxDevicesOfBuildingPart.Remove(deviceViewModel);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Event handler for the KnxDevices CollectionChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void KnxDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            KnxDeviceViewModel found;
            KnxDeviceViewModel newViewModel;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    foreach (KnxDeviceViewModel deviceViewModel in e.NewItems)
                    {
                        if (mBuildingPart.KnxDevices.Contains(deviceViewModel.KnxDevice))
                        {   // Butler-project (Butler.ProjectFile.File) is already checked that moment.
                            // So we must distinguish between EibProject (Butler.Project.File) In CaldeTor (1:n) 
                            // and in Butler (n:m). <- see comment in BuildingPart.cs for AddKnxDevice() and RemoveKnxDevice().
                            // The check for contains is necessary because both (this, and <see cref="LineViewModel.Devices_CollectionChanged"/>)
                            // CollectionChanged EventHandler adds it.
                            found = mKnxDevicesOfBuildingPart.FirstOrDefault(existingModel => existingModel.KnxDevice == deviceViewModel.KnxDevice);
                            if (found == null)
                            {
                                newViewModel = new KnxDeviceViewModel(deviceViewModel.KnxDevice);
                                mKnxDevicesOfBuildingPart.Add(newViewModel);
                            }
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:

                    foreach (KnxDeviceViewModel deviceViewModel in e.OldItems)
                    {
                        if (Line.Devices.Contains(deviceViewModel.KnxDevice)) Line.Devices.Remove(deviceViewModel.KnxDevice);
                        found = mKnxDevicesOfBuildingPart.FirstOrDefault(existingModel => existingModel.KnxDevice == deviceViewModel.KnxDevice);
                        if (found != null)
                        {
                            found.Dispose();
                            mKnxDevicesOfBuildingPart.Remove(found);
                        }
                        deviceViewModel.Dispose();
                    }
                    break;
            }
        }

        #region Public properties & methods

        /// <summary>
        /// KnxDevicesOfBuildingPart
        /// </summary>
        public ObservableCollection<KnxDeviceViewModel> KnxDevicesOfBuildingPart
        {
            get { return mKnxDevicesOfBuildingPart; }
        }

        /// <summary>
        /// Gets the building part.
        /// </summary>
        /// <value>The building part.</value>
        public BuildingPart BuildingPart { get { return mBuildingPart; } }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources.
                mBuildingPart.KnxDevices.CollectionChanged -= PartKnxDevices_CollectionChanged;
                KnxDevices.CollectionChanged -= KnxDevices_CollectionChanged;
            }
            base.Dispose(disposing);
        }


    }

}
