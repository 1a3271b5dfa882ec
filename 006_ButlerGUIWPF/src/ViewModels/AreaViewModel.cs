/*
 * Wraps a topology area as a tree item and keeps its LineViewModels in step with the area's
 * lines, both ways: a line added to or removed from the area adds or disposes its view model, a
 * view model added to or removed from Lines adds or removes its line. Dispose releases the line
 * view models and both subscriptions.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Butler.GUI.Core.ViewModels;
using Butler.Project.eib;

namespace Butler.GUI.WPF.ViewModels
{
    public class AreaViewModel : TreeViewItemViewModel
    {
        private readonly Area mArea;
        private readonly ObservableCollection<LineViewModel> mLines;

        /// <summary>
        /// The view models for the existing lines are built before either subscription exists, so
        /// this first fill does not pass through the sync handlers.
        /// </summary>
        public AreaViewModel(Area area)
        {
            if (area == null)
            {
                throw new ArgumentNullException("area");
            }
            mArea = area;
            mLines = new ObservableCollection<LineViewModel>();
            foreach (Line line in mArea.Lines)
            {
                mLines.Add(new LineViewModel(line));
            }
            // Both handlers stay attached until Dispose; Dispose also disposes the line view
            // models, after which changes on either side no longer reach the other.
            mArea.Lines.CollectionChanged += Lines_CollectionChanged;
            mLines.CollectionChanged += LinesViewModels_CollectionChanged;
        }

        public Area Area
        {
            get { return mArea; }
        }

        public string Name
        {
            get { return mArea.Name; }
            set
            {
                if (mArea.Name == value) return;
                mArea.Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public ObservableCollection<LineViewModel> Lines
        {
            get { return mLines; }
        }

        /// <summary>
        /// The Contains checks end the round trip: adding a view model adds its line, whose Add
        /// event finds that view model already in mLines and makes no second one. Only Add and
        /// Remove are handled, so other changes to Lines leave the area as it is.
        /// </summary>
        private void LinesViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (LineViewModel model in e.NewItems)
                    {
                        if (!mArea.Lines.Contains(model.Line)) mArea.Lines.Add(model.Line);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (LineViewModel model in e.OldItems)
                    {
                        // The line is only removed if the area still holds it, which is not the
                        // case when the removal started from the area side.
                        if (mArea.Lines.Contains(model.Line)) mArea.Lines.Remove(model.Line);
                        model.Dispose();
                    }
                    break;
            }
        }

        private void Lines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LineViewModel item;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (Line line in e.NewItems)
                    {
                        // The lookup is by line reference, so a line added by the view model side
                        // already has its view model and is skipped.
                        item = mLines.FirstOrDefault(lineModel => lineModel.Line == line);
                        if (item == null) mLines.Add(new LineViewModel(line));
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (Line line in e.OldItems)
                    {
                        item = mLines.FirstOrDefault(lineModel => lineModel.Line == line);
                        if (item != null)
                        {
                            // The view model is disposed before it leaves mLines; that removal
                            // then runs the other handler, which finds the line already gone from
                            // the area.
                            item.Dispose();
                            mLines.Remove(item);
                        }
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (LineViewModel line in mLines)
                {
                    line.Dispose();
                }
                mArea.Lines.CollectionChanged -= Lines_CollectionChanged;
                mLines.CollectionChanged -= LinesViewModels_CollectionChanged;
            }
            base.Dispose(disposing);
        }
    }
}
