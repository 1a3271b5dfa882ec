/*
 * A plain stand-in for the tray-icon library's TaskbarIcon (Hardcodet.Wpf.TaskbarNotification, not
 * served by the package registry). It has no tray icon: it only shows a custom balloon in a popup
 * at a screen point, closes it after the timeout, and closes it on request.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : FrameworkElement
    {
        private readonly Popup mPopup = new Popup();
        private readonly DispatcherTimer mTimer = new DispatcherTimer();

        public TaskbarIcon()
        {
            mPopup.AllowsTransparency = true;
            mPopup.Placement = PlacementMode.AbsolutePoint;
            mTimer.Tick += delegate { CloseBalloon(); };
        }

        /// <summary>
        /// Shows the balloon at the given screen point; it closes after timeout milliseconds.
        /// A balloon that is still open is replaced.
        /// </summary>
        public void ShowCustomBalloon(UIElement balloon, PopupAnimation animation, Point position, int timeout)
        {
            CloseBalloon();
            mPopup.Child = balloon;
            mPopup.PopupAnimation = animation;
            mPopup.HorizontalOffset = position.X;
            mPopup.VerticalOffset = position.Y;
            mPopup.IsOpen = true;
            mTimer.Interval = TimeSpan.FromMilliseconds(timeout);
            mTimer.Start();
        }

        public void CloseBalloon()
        {
            mTimer.Stop();
            mPopup.IsOpen = false;
            mPopup.Child = null;
        }
    }
}
