/*
 * Wraps a KNX Device model object for a tree view and a configuration section, keeping three
 * things in step: the device's Name and ShortName, its collection of real device templates, and a
 * lazily loaded CfgSection. Edits to Name or ShortName are pushed into the section by
 * UpdateSection, and section changes come back through SectionChangedEventHandler and ReadSettings
 * into the same setters. The setters return early on equal values and UpdateSection writes only
 * differing values, so one change does not keep bouncing between the two. The template view-model
 * collection is built on first access and then mirrored both ways with the model's collection by
 * two CollectionChanged handlers, each skipping items the other side already has. Dispose detaches
 * every handler and disposes the child view models.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using Butler.GUI.Core.ViewModels;
using Butler.Project.eib;
using Welrelia.Core.Common.Configuration;
using Butler.GUI.WPF.Common;

namespace Butler.GUI.WPF.ViewModels
{
    public class KnxDeviceViewModel : TreeViewItemViewModel, IConfigurableObject
    {
        private Device mKnxDevice;
        private ObservableCollection<RealDeviceViewModel> mRealDeviceTemplates;
        
        [NonSerialized]private CfgSection mSection = null;
        /// <summary>
        /// Kept in a field so the same delegate instance is passed to both AddChangedEventHandler
        /// and RemoveChangedEventHandler.
        /// </summary>
        [NonSerialized]private readonly CfgNode.ChangedEventHandler mSectionChangedEventHandler;
        
        public KnxDeviceViewModel(Device knxDevice)
        {
            if (knxDevice == null)
            {
                throw new ArgumentNullException("knxDevice");
            }
            mKnxDevice = knxDevice;
            // Subscribed at construction, before any view-model collection exists;
            // RealDeviceTemplates_CollectionChanged returns early until the RealDeviceTemplates
            // property has been read.
            mKnxDevice.RealDeviceTemplates.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RealDeviceTemplates_CollectionChanged);
            mSectionChangedEventHandler = new CfgNode.ChangedEventHandler(SectionChangedEventHandler);
        }
        public string Name
        {
            get { return mKnxDevice.Name; }
            set 
            {
                if (mKnxDevice.Name == value) return;
                mKnxDevice.Name = value; 
                NotifyPropertyChanged("Name");
                UpdateSection();
            }
        }
        public Device KnxDevice 
        {
            get { return mKnxDevice; }
        }
        public ObservableCollection<RealDeviceViewModel> RealDeviceTemplates
        {
            get
            {
                if (mRealDeviceTemplates == null)
                {
                    // Fills the view models from the model's current templates, then attaches the
                    // handler, so this initial fill is not pushed back into the model.
                    mRealDeviceTemplates = new ObservableCollection<RealDeviceViewModel>(mKnxDevice.RealDeviceTemplates.Select(child => new RealDeviceViewModel(child)).ToList());
                    mRealDeviceTemplates.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RealDeviceTemplatesViewModels_CollectionChanged);
                }
                return mRealDeviceTemplates;
            }
        }
        /// <summary>
        /// Mirrors view-model edits into the model. Only Add and Remove are handled; Replace, Move
        /// and Reset leave the model unchanged. A removed view model is disposed whether or not the
        /// model still held its device.
        /// </summary>
        void RealDeviceTemplatesViewModels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (mKnxDevice != null)
                {
                    foreach (RealDeviceViewModel device in e.NewItems)
                    {
                        // Needed because an add that starts in the model reaches this handler too:
                        // RealDeviceTemplates_CollectionChanged adds the view model after the
                        // model already contains the device, and this check stops a second add.
                        if (!mKnxDevice.RealDeviceTemplates.Contains(device.RealDevice))
                        {
                            mKnxDevice.RealDeviceTemplates.Add(device.RealDevice);
                        }
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (mKnxDevice != null)
                {
                    foreach (RealDeviceViewModel device in e.OldItems)
                    {
                        if (mKnxDevice.RealDeviceTemplates.Contains(device.RealDevice))
                        {
                            mKnxDevice.RealDeviceTemplates.Remove(device.RealDevice);
                        }
                        device.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors model edits into the view models, finding each one by its RealDevice. A model
        /// add only creates a view model if none wraps that device yet.
        /// </summary>
        private void RealDeviceTemplates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (mRealDeviceTemplates == null) return;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        var rd = (Butler.Project.Application.AbstractRealDevice)item;
                        var rdVM = mRealDeviceTemplates.FirstOrDefault(rdModel => rdModel.RealDevice == rd);
                        if (rdVM == null)
                        {
                            rdVM = new RealDeviceViewModel(rd);
                            mRealDeviceTemplates.Add(rdVM);
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        var rd = (Butler.Project.Application.AbstractRealDevice)item;
                        var rdVM = mRealDeviceTemplates.FirstOrDefault(rdModel => rdModel.RealDevice == rd);
                        if (rdVM != null)
                        {
                            // Removing the view model raises
                            // RealDeviceTemplatesViewModels_CollectionChanged, which finds the
                            // device already gone from the model and does not remove it there
                            // again.
                            rdVM.Dispose();
                            mRealDeviceTemplates.Remove(rdVM);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        public string FullAddress
        {
            get 
            {
                string fullAddress = null;
                if (mKnxDevice != null)
                {
                    if (mKnxDevice.Line != null && mKnxDevice.Line.Parent != null)
                    {
                        Area area = mKnxDevice.Line.Parent as Area;
                        short areaId = area.Address;
                        fullAddress = areaId.ToString() + "." + mKnxDevice.Line.Address.ToString() + ".";
                        fullAddress += mKnxDevice.Address > -1 ? mKnxDevice.Address.ToString() : "-";
                    }
                    else
                        fullAddress ="-.-.-";
                }
                return fullAddress;
            }
        }
        public string ShortName
        {
            get { return mKnxDevice.ShortName; }
            set
            {
                if (mKnxDevice.ShortName == value) return;
                mKnxDevice.ShortName = value;
                NotifyPropertyChanged("ShortName");
                UpdateSection();
            }
        }

        #region IConfigurableObject Members

        /// <summary>
        /// Copies the current names into the given section without keeping it or subscribing to it;
        /// a null section is ignored.
        /// </summary>
        public void Init(CfgSection section)
        {
            if (section != null)
            {
                section.Parameters["Name"].Value = Name;
                section.Parameters["ShortName"].Value = ShortName;
            }
        }
        private void SectionChangedEventHandler(object sender, CfgParameterEventArgs ea)
        {
            ReadSettings();
        }
        /// <summary>
        /// Needs mSection to be set, so the Section property must have been read first. Both values
        /// are read into locals before either setter runs, because each setter calls UpdateSection,
        /// which writes the view model's current values back into the section.
        /// </summary>
        public void ReadSettings()
        {
            string name = mSection.Parameters["Name"].ValueAsString;
            string shortName = mSection.Parameters["ShortName"].ValueAsString;
            Name = name;
            ShortName = shortName;
        }

        public CfgSection Section
        {
            get
            {
                if (mSection == null)
                {
                    // Loads the section through SectionLoader and assigns it through the setter,
                    // so the change handler is attached.
                    CfgSection sec = SectionLoader.LoadSection(this, "KnxDeviceDef.Dat", "KnxDevice");
                    Section = sec;
                }
                return mSection;
            }
            // Detaches from the previous section before attaching to the new one, so only the
            // current section calls back into ReadSettings.
            protected set 
            {
                if (mSection != null)
                {
                    mSection.RemoveChangedEventHandler(this, mSectionChangedEventHandler);
                }
                mSection = value;
                if (mSection != null)
                {
                    mSection.AddChangedEventHandler(this, mSectionChangedEventHandler);
                }
            }
        }
        private void UpdateSection()
        {
            // Until the Section property has been read, name edits stay in the model and are not
            // written anywhere else.
            if (mSection == null) return;
            if (mSection.Parameters["Name"].ValueAsString != this.Name)
                mSection.Parameters["Name"].Value = Name;
            if (mSection.Parameters["ShortName"].ValueAsString != this.ShortName)
                mSection.Parameters["ShortName"].Value = ShortName;
        }

        #endregion

        /// <summary>
        /// Releases the section subscription and clears mSection, disposes every template view
        /// model, and unhooks both collection handlers. The view-model collection itself is left
        /// filled.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mSection != null)
                {
                    mSection.RemoveChangedEventHandler(this, mSectionChangedEventHandler);
                    mSection = null;
                }

                if (mRealDeviceTemplates != null)
                {
                    foreach (RealDeviceViewModel device in mRealDeviceTemplates)
                    {
                        device.Dispose();
                    }
                    // A new delegate can remove the earlier subscription because delegates compare
                    // equal by target and method.
                    mRealDeviceTemplates.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RealDeviceTemplatesViewModels_CollectionChanged);
                }
                mKnxDevice.RealDeviceTemplates.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RealDeviceTemplates_CollectionChanged);
            }
            base.Dispose(disposing);
        }
    }
}
