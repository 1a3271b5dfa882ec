/*
 * Hosts a Windows Forms logic editor inside a WPF control and shows its error statuses as a custom
 * balloon near the mouse cursor. Setting BuildingPart clears the editor and reloads it for the
 * current project. Subscriptions to the shared BuildingPartHelper and workspace events are dropped
 * on Unloaded and re-added on Loaded, and the balloon is closed whenever the active view changes,
 * the mouse leaves, Escape is pressed or the editor is rebuilt.
 */
namespace Butler.GUI.WPF.Views.Logic {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Butler.Configurator;
    using Butler.Configurator.Events;
    using Butler.GUI.Core.Services;
    using Butler.GUI.Core.Workspace;
    using Butler.GUI.WPF.Controls;
    using Butler.GUI.WPF.Utilities;
    using Butler.ProjectFile;
    using Butler.ProjectFile.Structure;
    using Hardcodet.Wpf.TaskbarNotification;

    public partial class LogicViewControlHost : UserControl {
        //Fields
        private LogicViewControl mLogicNodeView;
        private Butler.ProjectFile.Structure.BuildingPart mBuildingPart;
        /// <summary>
        /// Kept hidden; it is used only to display and close the error balloon.
        /// </summary>
        private TaskbarIcon mNotifyIcon;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LogicViewControlHost() {
            InitializeComponent();
            this.mLogicNodeView = new LogicViewControl();
            // Fill docking makes the Windows Forms control take the whole area of the
            // WindowsFormsHost.
            this.mLogicNodeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mWindowsFormsHost.Child = mLogicNodeView;
            this.mLogicNodeView.StatusChanged += new Butler.Configurator.Events.StatusEventHandler(StatusChanged_EventHandler);
            BuildingPartHelper.StatusChanged += new Butler.Configurator.Events.StatusEventHandler(StatusChanged_EventHandler);
            this.mNotifyIcon = new TaskbarIcon();
            this.mNotifyIcon.Visibility = Visibility.Hidden;
            WorkspaceService<UIElement>.Current.ActiveViewChanged += new WorkspaceViewEventHandler<UIElement>(Workspace_ActiveViewChanged);
            this.mLogicNodeView.SelectionChanged += new EventHandler(LogicNodeView_SelectionChanged);
            this.Loaded += new RoutedEventHandler(LogicViewControlHost_Loaded);
            this.Unloaded += new RoutedEventHandler(LogicViewControlHost_Unloaded);
        }

        private void LogicViewControlHost_Loaded(object sender, RoutedEventArgs e) {
            // The constructor has already subscribed, so removing first keeps a single
            // subscription on the first load and restores it after an Unloaded; removal with a new
            // delegate works because delegate equality compares target and method.
            BuildingPartHelper.StatusChanged -= new Butler.Configurator.Events.StatusEventHandler(StatusChanged_EventHandler);
            BuildingPartHelper.StatusChanged += new Butler.Configurator.Events.StatusEventHandler(StatusChanged_EventHandler);
            WorkspaceService<UIElement>.Current.ActiveViewChanged -= new WorkspaceViewEventHandler<UIElement>(Workspace_ActiveViewChanged);
            WorkspaceService<UIElement>.Current.ActiveViewChanged += new WorkspaceViewEventHandler<UIElement>(Workspace_ActiveViewChanged);
        }

        /// <summary>
        /// Detaching from the shared static and workspace events stops them from reaching this
        /// control while it is out of the visual tree.
        /// </summary>
        private void LogicViewControlHost_Unloaded(object sender, RoutedEventArgs e) {
            BuildingPartHelper.StatusChanged -= new Butler.Configurator.Events.StatusEventHandler(StatusChanged_EventHandler);
            WorkspaceService<UIElement>.Current.ActiveViewChanged -= new WorkspaceViewEventHandler<UIElement>(Workspace_ActiveViewChanged);
        }

        void LogicNodeView_SelectionChanged(object sender, EventArgs e) {
            PropertiesService.SelectObject = this.mLogicNodeView.SelectedObject;
        }

        void Workspace_ActiveViewChanged(object sender, WorkspaceViewEventArgs<UIElement> e) {
            this.mNotifyIcon.CloseBalloon();
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e) {
            base.OnMouseLeave(e);
            this.mNotifyIcon.CloseBalloon();
        }

        /// <summary>
        /// Handles tooltip events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusChanged_EventHandler(object sender, StatusEventArgs e) {
            // Only Error statuses produce a balloon; other status types are ignored. Windows Forms
            // Cursor.Position gives screen coordinates, and their absolute values are passed as
            // the balloon position, e.g. (-300, 200) becomes (300, 200).
            if (e.StatusType == StatusType.Error) {
                ErrorBalloon eb = new ErrorBalloon();
                eb.BalloonText = e.ErrorText;
                eb.DescriptionText = e.StatusText;
                System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
                this.mNotifyIcon.ShowCustomBalloon(eb, System.Windows.Controls.Primitives.PopupAnimation.Slide, new Point(Math.Abs(p.X), Math.Abs(p.Y)), 10000);
            }
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.Key == System.Windows.Input.Key.Escape) {
                this.mNotifyIcon.CloseBalloon();
            }
        }
        #region implement Public methods


        /// <summary>
        /// Gets/sets the BuildingPart of this model.
        /// </summary>
        public Butler.ProjectFile.Structure.BuildingPart BuildingPart {
            get {
                return mBuildingPart;
            }
            set {
                // The view is rebuilt only when a different building part is assigned; setting the
                // same one again does nothing.
                if (this.mBuildingPart != value) {
                    this.mBuildingPart = value;
                    CreateLogicView();
                }
            }
        }


        /// <summary>
        /// Returns the underlying LogicViewControl.
        /// </summary>
        protected internal LogicViewControl LogicView {
            get {
                return this.mLogicNodeView;
            }
        }

        #endregion //Public methods

        #region implement Private methods


        private void CreateLogicView() {
            this.mNotifyIcon.CloseBalloon();
            this.mLogicNodeView.Clear();
            // Without an open project the editor is left cleared; otherwise it gets the project
            // and building part before UpdateOnProject reloads it.
            if (Butler.ProjectFile.ProjectService.CurrentProject != null) {
                this.mLogicNodeView.ActiveProject = Butler.ProjectFile.ProjectService.CurrentProject;
                this.mLogicNodeView.ActiveBuildingPart = this.mBuildingPart;
                this.mLogicNodeView.UpdateOnProject();
            }
        }

        #endregion //Private methods
    }
}
