/*
 * Wraps one building part of the project model as a tree node and keeps three child lists in step
 * with it: nested parts, bus lines and logic devices. Each list is built from the model the first
 * time it is read. After that, model collection events add or remove matching view models, and
 * view collection events write additions and removals back to the model. Contains checks and
 * lookups keep the two directions from adding an item twice. Name and ShortName are mirrored into
 * a configuration section that is loaded on demand and whose change events feed back through
 * ReadSettings, and the top-level project part also follows the project's name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Butler.Configurator;
using Butler.Core.Collections;
using Butler.GUI.Core;
using Butler.GUI.Core.ViewModels;
using Butler.GUI.WPF.Common;
using Butler.Project.Application;
using Butler.Project.eib;
using Butler.ProjectFile.Structure;
using Butler.WSContracts.Structure;
using Welrelia.Core.Common.Configuration;
using Cfg = Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.ViewModels
{
    public class BuildingPartViewModel : TreeViewItemViewModel, IConfigurableObject
    {
        /// <summary>
        /// The wrapped model object, never null after construction; every property and list here
        /// reads from or writes to it.
        /// </summary>
        private readonly BuildingPart mBuildingPart;

        /// <summary>
        /// Null for the top-level part. The private constructor sets it for children created by
        /// BuildingParts, and it is reassigned when parts are added to or removed from that list.
        /// </summary>
        private BuildingPartViewModel mParent;

        /// <summary>
        /// Null until BuildingParts is first read.
        /// </summary>
        private ObservableCollection<BuildingPartViewModel> mBuildingParts;

        /// <summary>
        /// Null until BuildingPartLines is first read; Lines_CollectionChanged may be the first to
        /// build it.
        /// </summary>
        private ObservableCollection<BuildingPartLineViewModel> mBuildingPartLines;

        /// <summary>
        /// Holds RealDeviceViewModel or ProcessorViewModel items, chosen by whether the model
        /// processor is an AbstractRealDevice; null until LogicDevices is first read, and model
        /// device events are ignored while it is null.
        /// </summary>
        private ObservableCollection<TreeViewItemViewModel> mLogicDevices;

        /// <summary>
        /// Loaded lazily by Section; UpdateSection does nothing while it is null.
        /// </summary>
        [NonSerialized]
        private Cfg.CfgSection mSection;

        /// <summary>
        /// A single delegate instance kept for the object's lifetime, so the same reference is
        /// passed to both AddChangedEventHandler and RemoveChangedEventHandler.
        /// </summary>
        [NonSerialized]
        private readonly CfgNode.ChangedEventHandler mSectionChangedEventHandler;

        /// <summary>
        /// Creates a top-level node with no parent; child nodes come from the private constructor
        /// via BuildingParts.
        /// </summary>
        public BuildingPartViewModel(BuildingPart buildingPart) : this(buildingPart, null)
        {
        }

        /// <summary>
        /// Subscribes to the model's line and logic device collections immediately, before any view
        /// list exists, so later model changes reach the handlers.
        /// </summary>
        private BuildingPartViewModel(BuildingPart buildingPart, BuildingPartViewModel parent)
        {
            // Assign values to the handler properties:
            this.mSectionChangedEventHandler = new CfgNode.ChangedEventHandler(SectionChangedEventHandler);

            if (buildingPart == null)
            {
                throw new ArgumentNullException("buildingPart");
            }

            this.mBuildingPart = buildingPart;
            this.mParent = parent;


            this.mBuildingPart.KnxLines.CollectionChanged += this.Lines_CollectionChanged;

            this.mBuildingPart.LogicDevices.CollectionChanged += this.LogicDevices_CollectionChanged;

            // React on eib-Project changes only in the top level Building part
            if (this.mBuildingPart.Type == BuildingPartType.Project)
            {
                // Only a Project-type part listens to the project, and Dispose removes this
                // subscription under the same type check.
                this.mBuildingPart.Project.PropertyChanged += Project_PropertyChanged;
            }
        }

        /// <summary>
        /// Reacts to any project property change, not only a name change, by copying EIBProj.Name
        /// into Name. The comparison skips the setter when the names already match; otherwise the
        /// setter notifies the view and pushes the new name into the section.
        /// </summary>
        private void Project_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.Name != this.mBuildingPart.Project.EIBProj.Name)
            {
                this.Name = this.mBuildingPart.Project.EIBProj.Name;
            }
        }

        public BuildingPartViewModel Parent
        {
            get { return this.mParent; }
            internal set { this.mParent = value; }
        }

        public string Name
        {
            get { return this.mBuildingPart.Name; }
            set
            {
                // Returning early on an equal value means no notification and no section write,
                // which stops the round trip section change, ReadSettings, Name, UpdateSection
                // from repeating.
                if (this.mBuildingPart.Name == value)
                {
                    return;
                }

                this.mBuildingPart.Name = value;

                NotifyPropertyChanged("Name");

                // Example: the section's Name changes to "Floor 2", so ReadSettings sets Name to
                // "Floor 2". UpdateSection then finds the section already holds that value and
                // writes nothing, so no further change event is raised.
                this.UpdateSection();
            }
        }

        public string ShortName
        {
            get { return this.mBuildingPart.ShortName; }
            // Uses the same guard and order as Name: model first, then notification, then section.
            set
            {
                if (this.mBuildingPart.ShortName == value)
                {
                    return;
                }

                this.mBuildingPart.ShortName = value;

                NotifyPropertyChanged("ShortName");

                this.UpdateSection();
            }
        }

        public BuildingPart BuildingPart
        {
            get { return this.mBuildingPart; }
        }

        public BuildingPartType Type
        {
            get { return this.mBuildingPart.Type; }
        }

        public ObservableCollection<BuildingPartViewModel> BuildingParts
        {
            get
            {
                if (this.mBuildingParts == null)
                {
                    // The list constructor copies the children without raising CollectionChanged,
                    // and the handler is attached only afterwards, so this initial fill does not
                    // add the parts to the model again. Each child receives this node as Parent.
                    this.mBuildingParts = new ObservableCollection<BuildingPartViewModel>(this.mBuildingPart.BuildingParts.Select(child => new BuildingPartViewModel(child, this)).ToList());
                    this.mBuildingParts.CollectionChanged += this.BuildingParts_CollectionChanged;
                }
                return this.mBuildingParts;
            }
        }

        /// <summary>
        /// Copies changes made to this view list into the model's BuildingParts, setting or
        /// clearing each child's Parent.
        /// </summary>
        private void BuildingParts_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (BuildingPartViewModel newItem in e.NewItems)
                            {
                                newItem.Parent = this;
                                // Unlike the line and device handlers, there is no Contains check
                                // here, so each part view model must be added to this list only
                                // once.
                                this.mBuildingPart.BuildingParts.Add(newItem.BuildingPart);
                            }
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (BuildingPartViewModel oldItem in e.OldItems)
                            {
                                // Parent is cleared and the child is disposed even when its part
                                // was no longer in the model list.
                                oldItem.Parent = null;
                                if (this.mBuildingPart.BuildingParts.Contains(oldItem.BuildingPart))
                                {
                                    this.mBuildingPart.BuildingParts.Remove(oldItem.BuildingPart);
                                }
                                oldItem.Dispose();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Model-to-view sync for bus lines. Reading BuildingPartLines here may build the list for
        /// the first time from KnxLines, which already holds the new line, so the lookup then finds
        /// it and nothing is added twice.
        /// </summary>
        private void Lines_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        foreach (Line line in e.NewItems)
				        {
                            Line localLine = line;
					        BuildingPartLineViewModel linemodel = this.BuildingPartLines.FirstOrDefault(lineModel => lineModel.Line == localLine);
					        if (linemodel == null)
					        {
						        linemodel = new BuildingPartLineViewModel(this.mBuildingPart, line);
						        // Adding here raises mBuildingPartLines_CollectionChanged, whose
						        // Contains check sees the line already in KnxLines and does not
						        // add it again.
						        this.BuildingPartLines.Add(linemodel);
					        }
				        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        foreach (Line line in e.OldItems)
				        {
                            Line localLine = line;
					        BuildingPartLineViewModel linemodel = this.BuildingPartLines.FirstOrDefault(lineModel => lineModel.Line == localLine);
					        if (linemodel != null)
					        {
						        // Disposed before removal. When the view handler runs, the line is
						        // already gone from KnxLines, so its Contains check fails and it
						        // neither removes nor disposes again.
						        linemodel.Dispose();
						        this.BuildingPartLines.Remove(linemodel);
					        }
				        }
                    }
                    break;
            }
        }

        public ObservableCollection<BuildingPartLineViewModel> BuildingPartLines
        {
            get
            {
                if (this.mBuildingPartLines == null)
                {
                    // Built from the current KnxLines before the handler is attached, so the
                    // initial fill is not written back to the model.
                    this.mBuildingPartLines = new ObservableCollection<BuildingPartLineViewModel>(this.mBuildingPart.KnxLines.Select(child => new BuildingPartLineViewModel(this.BuildingPart, child)).ToList());
                    this.mBuildingPartLines.CollectionChanged += this.mBuildingPartLines_CollectionChanged;
                }
                return this.mBuildingPartLines;
            }
        }

        /// <summary>
        /// View-to-model sync for lines. The Contains checks make it a no-op when the change came
        /// from the model, because Lines_CollectionChanged adds the view model only after the model
        /// already holds the line.
        /// </summary>
        private void mBuildingPartLines_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (BuildingPartLineViewModel newItem in e.NewItems)
                            {
                                if (!this.mBuildingPart.KnxLines.Contains(newItem.Line))
                                {
                                    this.mBuildingPart.KnxLines.Add(newItem.Line);
                                }
                            }
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (BuildingPartLineViewModel oldItem in e.OldItems)
                            {
                                // The view model is disposed here only when its line was still in
                                // the model, which is the case when the removal started in this
                                // list; a removal that started in the model disposes it in
                                // Lines_CollectionChanged instead.
                                if (this.mBuildingPart.KnxLines.Contains(oldItem.Line))
                                {
                                    this.mBuildingPart.KnxLines.Remove(oldItem.Line);
                                    oldItem.Dispose();
                                }
                            }
                        }
                    }
                    break;
            }
        }

        public ObservableCollection<TreeViewItemViewModel> LogicDevices
        {
            get
            {
                if (this.mLogicDevices == null)
                {
                    this.mLogicDevices = new ObservableCollection<TreeViewItemViewModel>();

                    // Real devices get a RealDeviceViewModel and all other processors a
                    // ProcessorViewModel. The handler is attached after this loop, so the initial
                    // fill is not pushed back to the model.
                    foreach (AbstractProcessor logicdevice in this.mBuildingPart.LogicDevices)
                    {
                        AbstractRealDevice device = logicdevice as AbstractRealDevice;
                        if (device != null)
                        {
                            RealDeviceViewModel vm = new RealDeviceViewModel(device);
                            this.mLogicDevices.Add(vm);
                        }
                        else
                        {
                            ProcessorViewModel vm = new ProcessorViewModel(logicdevice);
                            this.mLogicDevices.Add(vm);
                        }
                    }
                    this.mLogicDevices.CollectionChanged += LogicDevicesViewModels_CollectionChanged;
                }
                return this.mLogicDevices;
            }
        }

        /// <summary>
        /// Linear search of mLogicDevices, which must already exist. It matches RealDeviceViewModel
        /// items by RealDevice == device and returns null when none matches.
        /// </summary>
        TreeViewItemViewModel GetViewModelForDevice(AbstractRealDevice device)
        {
             foreach (TreeViewItemViewModel vm in this.mLogicDevices)
             {
                if (vm is RealDeviceViewModel && ((RealDeviceViewModel)vm).RealDevice == device)
                {
                    return vm; 
                }
             }
             return null;
        }

        /// <summary>
        /// The same search for ProcessorViewModel items by their Processor; a RealDeviceViewModel
        /// never matches here.
        /// </summary>
        TreeViewItemViewModel GetViewModelForLogicDevice(object logicdevice)
        {
            foreach (TreeViewItemViewModel vm in this.mLogicDevices)
            {
                if (vm is ProcessorViewModel && ((ProcessorViewModel)vm).Processor == logicdevice)
                {
                    return vm;
                }
            }
            return null;
        }

        /// <summary>
        /// Model-to-view sync for logic devices. While mLogicDevices is null nothing happens,
        /// because the first read of LogicDevices builds the list from the model's current
        /// contents.
        /// </summary>
        private void LogicDevices_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.mLogicDevices != null)
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        {
                            foreach (AbstractProcessor logicdevice in e.NewItems)
                            {
                                TreeViewItemViewModel vm = null;
                                AbstractRealDevice device = logicdevice as AbstractRealDevice;
                                if (device != null)
                                {
                                    // Existing view models are reused, so an item that was added
                                    // from the view side is not doubled. A new one added here
                                    // triggers LogicDevicesViewModels_CollectionChanged, whose
                                    // Contains check skips the model write.
                                    vm = GetViewModelForDevice(device);
                                    if (vm == null)
                                    {
                                        vm = new RealDeviceViewModel(device);
                                        this.mLogicDevices.Add(vm);
                                    }
                                }
                                else
                                {
                                    vm = GetViewModelForLogicDevice(logicdevice);
                                    if (vm == null)
                                    {
                                        vm = new ProcessorViewModel(logicdevice);
                                        this.mLogicDevices.Add(vm);
                                    }
                                }
                            }
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        {
                            foreach (AbstractProcessor logicdevice in e.OldItems)
                            {
                                TreeViewItemViewModel vm = null;
                                AbstractRealDevice device = logicdevice as AbstractRealDevice;
                                if (device != null)
                                {
                                    vm = GetViewModelForDevice(device);
                                    if (vm != null)
                                    {
                                        // Removing from mLogicDevices also runs
                                        // LogicDevicesViewModels_CollectionChanged, which calls
                                        // Remove on the model list for the same processor and
                                        // disposes the view model there too.
                                        this.mLogicDevices.Remove(vm);
                                        vm.Dispose();
                                    }
                                }
                                else
                                {
                                    vm = GetViewModelForLogicDevice(logicdevice);
                                    if (vm != null)
                                    {
                                        this.mLogicDevices.Remove(vm);
                                        vm.Dispose();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// View-to-model sync for logic devices. On add, it puts the wrapped RealDevice or
        /// Processor into the model list unless it is already present and ignores other view model
        /// types. On removal, it takes the wrapped object out of the model list and disposes the
        /// view model.
        /// </summary>
        void LogicDevicesViewModels_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (TreeViewItemViewModel newItem in e.NewItems)
                            {
                                RealDeviceViewModel drvm = newItem as RealDeviceViewModel;
                                if (drvm != null)
                                {
                                    if (!this.mBuildingPart.LogicDevices.Contains(drvm.RealDevice))
                                    {
                                        this.mBuildingPart.LogicDevices.Add(drvm.RealDevice);
                                    }
                                }
                                else
                                {
                                    ProcessorViewModel lmvm = newItem as ProcessorViewModel;
                                    if (lmvm != null)
                                    {
                                        if (!this.mBuildingPart.LogicDevices.Contains(lmvm.Processor))
                                        {
                                            this.mBuildingPart.LogicDevices.Add(lmvm.Processor);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        if (this.mBuildingPart != null)
                        {
                            foreach (TreeViewItemViewModel oldItem in e.OldItems)
                            {
                                RealDeviceViewModel drvm = oldItem as RealDeviceViewModel;
                                if (drvm != null)
                                {
                                    this.mBuildingPart.LogicDevices.Remove(drvm.RealDevice);
                                }
                                else
                                {
                                    ProcessorViewModel lmvm = oldItem as ProcessorViewModel;
                                    if (lmvm != null)
                                    {
                                        this.mBuildingPart.LogicDevices.Remove(lmvm.Processor);
                                    }
                                }
                                oldItem.Dispose();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the current Name and ShortName into the given section and ignores a null section.
        /// It does not attach the change handler; only the Section setter does that.
        /// </summary>
        public void Init(CfgSection section)
        {
            if (section != null)
            {
                section.Parameters["Name"].Value = this.Name;
                section.Parameters["ShortName"].Value = this.ShortName;
            }
        }

        /// <summary>
        /// Any parameter change in the section reloads both values, whichever parameter changed.
        /// </summary>
        private void SectionChangedEventHandler(Object sender, CfgParameterEventArgs ea)
        {
            this.ReadSettings();
        }

        /// <summary>
        /// Reads mSection directly, so Section must already be loaded; before that, mSection is
        /// null and the Parameters access throws.
        /// </summary>
        public void ReadSettings()
        {
            string name = this.mSection.Parameters["Name"].ValueAsString;
            string shortName = this.mSection.Parameters["ShortName"].ValueAsString;
            this.Name = name;
            this.ShortName = shortName;
        }

        public Cfg.CfgSection Section
        {
            get
            {
                if (this.mSection == null)
                {
                    // Passes this object, BuildingPartDef.Dat and the part type's enum name, so a
                    // Project part asks for "Project". Assigning through the setter also attaches
                    // the change handler.
                    Section = SectionLoader.LoadSection(this, "BuildingPartDef.Dat", this.Type.ToString());
                }
                return this.mSection;
            }
            // Moves the change handler from the old section to the new one, so only the current
            // section notifies this object; assigning null only detaches.
            protected set
            {
                if (this.mSection != null)
                {
                    this.mSection.RemoveChangedEventHandler(this, this.mSectionChangedEventHandler);
                }
                this.mSection = value;
                if (this.mSection != null)
                {
                    this.mSection.AddChangedEventHandler(this, this.mSectionChangedEventHandler);
                }
            }
        }

        /// <summary>
        /// Pushes Name and ShortName into the section only where they differ, so an unchanged value
        /// raises no section change.
        /// </summary>
        private void UpdateSection()
        {
            if (this.mSection == null)
            {
                return;
            }
            if (this.mSection.Parameters["Name"].ValueAsString != this.Name)
            {
                this.mSection.Parameters["Name"].Value = this.Name;
            }
            if (this.mSection.Parameters["ShortName"].ValueAsString != this.ShortName)
            {
                this.mSection.Parameters["ShortName"].Value = this.ShortName;
            }
        }

        /// <summary>
        /// Disposes the nested part and line view models and detaches this object's handlers from
        /// its lists, the model's lines and logic devices, the section and, for the project part, the
        /// project. Logic device view models are only unhooked here, not disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.mBuildingParts != null)
                {
                    foreach (BuildingPartViewModel item in this.mBuildingParts)
                    {
                        item.Dispose();
                    }
                    this.mBuildingParts.CollectionChanged -= this.BuildingParts_CollectionChanged;
                }

                if (this.mBuildingPartLines != null)
                {
                    foreach (LineViewModel item in this.mBuildingPartLines)
                    {
                        item.Dispose();
                    }
                    this.mBuildingPartLines.CollectionChanged -= this.mBuildingPartLines_CollectionChanged;
                }

                if (this.mLogicDevices != null)
                {
                    this.mLogicDevices.CollectionChanged -= LogicDevicesViewModels_CollectionChanged;
                }

                this.mBuildingPart.KnxLines.CollectionChanged -= this.Lines_CollectionChanged;
                this.mBuildingPart.LogicDevices.CollectionChanged -= this.LogicDevices_CollectionChanged;

                if (this.mSection != null)
                {
                    this.mSection.RemoveChangedEventHandler(this, this.mSectionChangedEventHandler);
                    this.mSection = null;
                }

                if (this.mBuildingPart.Type == BuildingPartType.Project)
                {
                    this.mBuildingPart.Project.PropertyChanged -= Project_PropertyChanged;
                }
            }

            base.Dispose(disposing);
        }
    }
}
