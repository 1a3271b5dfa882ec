/*
 * Keeps an observable list of AreaViewModel in step with the areas of the project's EIB part, in
 * both directions. The constructor wraps every existing area and then subscribes to both
 * collections' change events. An area added to or removed from the project adds or disposes its
 * view model, and a view model added to or removed from Areas adds or removes its area in the
 * project. Contains checks and the lookup by area stop each change from echoing back, and Dispose
 * releases all area view models and both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;

using Butler.GUI.Core;
using Butler.Project.eib;
using Butler.ProjectFile;

namespace Butler.GUI.WPF.ViewModels
{
    /// <summary>
    /// Represents the Topology of a KNX Installation
    /// </summary>
    public class TopologyViewModel : ViewModel
    {
        private ObservableCollection<AreaViewModel> mAreas;
        private Butler.ProjectFile.Project mProject;

        /// <summary>
        /// Initializes a new Topology
        /// </summary>
        public TopologyViewModel(Butler.ProjectFile.Project project)
        {
            mProject = project;
            mAreas = new ObservableCollection<AreaViewModel>();
            // The existing areas are wrapped before the handlers are attached, so this first fill
            // does not write back to the project.
            foreach (Area area in mProject.EIBProj.Areas)
            {
                mAreas.Add(new AreaViewModel(area));
            }
            //Subscribe to its collection changes.
            mProject.EIBProj.Areas.CollectionChanged += new NotifyCollectionChangedEventHandler(Areas_CollectionChanged);
            //Subscribe to the AreaViewModel collection changes, to keep the project's areas in sync.
            mAreas.CollectionChanged += new NotifyCollectionChangedEventHandler(AreasViewModels_CollectionChanged);
            
        }

        private void AreasViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are handled here and in Areas_CollectionChanged; Replace, Move
            // and Reset changes are not mirrored.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (AreaViewModel model in e.NewItems)
                    {
                        // The Contains check stops the loop: adding the area raises
                        // Areas_CollectionChanged, which finds this view model already present and
                        // adds nothing.
                        if (!mProject.EIBProj.Areas.Contains(model.Area))
                        {
                            mProject.EIBProj.Areas.Add(model.Area);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removed view models are disposed here, after their area is taken out of the
                    // project if it is still there.
                    foreach (AreaViewModel viewModel in e.OldItems)
                    {
                        if (mProject.EIBProj.Areas.Contains(viewModel.Area))
                        {
                            mProject.EIBProj.Areas.Remove(viewModel.Area);
                        }
                        viewModel.Dispose();
                    }
                    break;

            }
        }

        private void Areas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AreaViewModel item;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (Area area in e.NewItems)
                    {
                        // View models are matched to areas by reference, so an area that already
                        // has a view model, such as one added through Areas, is not wrapped twice.
                        item = mAreas.FirstOrDefault((areaModel) => areaModel.Area == area);
                        if (item == null)
                        {
                            item = new AreaViewModel(area);
                            mAreas.Add(item);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (Area area in e.OldItems)
                    {
                        item = mAreas.FirstOrDefault((areaModel) => areaModel.Area == area);
                        if (item != null)
                        {
                            // The view model is disposed before it is taken out of mAreas.
                            item.Dispose();
                            mAreas.Remove(item);
                        }
                    }
                    break;
            }
        }

        public ObservableCollection<AreaViewModel> Areas
        {
            get
            {
                return this.mAreas;
            }
        }

        /// <see cref="Butler.GUI.Core.ViewModel.Dispose()"/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (AreaViewModel area in mAreas)
                {
                    area.Dispose();
                }
                // Removing through a new delegate works because delegates compare equal by target
                // and method.
                mProject.EIBProj.Areas.CollectionChanged -= new NotifyCollectionChangedEventHandler(Areas_CollectionChanged);
                mAreas.CollectionChanged -= new NotifyCollectionChangedEventHandler(AreasViewModels_CollectionChanged);
            }
            base.Dispose(disposing);
        }

    }
}
