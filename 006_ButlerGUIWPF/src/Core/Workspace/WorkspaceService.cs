/*
 * The workspace of document views: the active view and the event raised when another view
 * becomes active.
 */
using System;

namespace Butler.GUI.Core.Workspace
{
    public delegate void WorkspaceViewEventHandler<T>(object sender, WorkspaceViewEventArgs<T> e);

    public class WorkspaceViewEventArgs<T> : EventArgs
    {
        public WorkspaceViewEventArgs(AbstractView<T> view)
        {
            this.View = view;
        }

        public AbstractView<T> View { get; private set; }
    }

    /// <summary>
    /// Current holds one shared instance; as a static field of a generic class, each T gets an
    /// instance of its own.
    /// </summary>
    public class WorkspaceService<T>
    {
        private static readonly WorkspaceService<T> mCurrent = new WorkspaceService<T>();
        private AbstractView<T> mActiveView;

        public static WorkspaceService<T> Current
        {
            get { return mCurrent; }
        }

        public event WorkspaceViewEventHandler<T> ActiveViewChanged;

        public AbstractView<T> ActiveView
        {
            get { return this.mActiveView; }
            set
            {
                // Setting the view that is already active raises no event.
                if (this.mActiveView == value)
                {
                    return;
                }
                this.mActiveView = value;
                // Read once into a local, so the null check and the call use the same delegate
                // even if a handler is removed in between.
                WorkspaceViewEventHandler<T> handler = this.ActiveViewChanged;
                if (handler != null)
                {
                    // The args carry the new view, which is null when the active view is cleared.
                    handler(this, new WorkspaceViewEventArgs<T>(value));
                }
            }
        }
    }
}
