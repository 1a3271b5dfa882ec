/*
 * Attached properties that let XAML opt a TreeViewItem into two behaviours: scrolling itself into
 * view when it becomes selected, and taking focus when the right mouse button is released over it.
 * Each property's change callback subscribes a shared static handler when the value turns true and
 * unsubscribes it when it turns false, so the handlers keep no per-item state.
 */
namespace Butler.GUI.WPF.Common {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public static class TreeViewItemBehavior {
        /// <summary>
        /// Defaults to false; the callback runs only when the value actually changes, so setting
        /// true twice does not add the Selected handler twice.
        /// </summary>
        public static readonly DependencyProperty IsBroughtIntoViewWhenSelectedProperty =
            DependencyProperty.RegisterAttached(
               "IsBroughtIntoViewWhenSelected",
               typeof(bool),
               typeof(TreeViewItemBehavior),
               new UIPropertyMetadata(false, OnIsBroughtIntoViewWhenSelectedChanged));

        public static bool GetIsBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem) {
            return (bool)treeViewItem.GetValue(IsBroughtIntoViewWhenSelectedProperty);
        }

        public static void SetIsBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem, bool value) {
            treeViewItem.SetValue(IsBroughtIntoViewWhenSelectedProperty, value);
        }

        static void OnIsBroughtIntoViewWhenSelectedChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs e) {
            TreeViewItem item = depObj as TreeViewItem;
            if (item == null)
                return;

            if (!(e.NewValue is bool))
                return;

            if ((bool)e.NewValue)
                item.Selected += OnTreeViewItemSelected;
            else
                item.Selected -= OnTreeViewItemSelected;
        }

        private static void OnTreeViewItemSelected(object sender, RoutedEventArgs e) {
            // Only react to the Selected event raised by the TreeViewItem
            // whose IsSelected property was modified.  Ignore all ancestors
            // who are merely reporting that a descendant's Selected fired.
            if (!object.ReferenceEquals(sender, e.OriginalSource))
                return;

            // Here sender equals OriginalSource and only TreeViewItems get this handler, so the
            // cast yields the selected item; BringIntoView asks its enclosing scroll container to
            // make it visible.
            TreeViewItem item = e.OriginalSource as TreeViewItem;
            if (item != null)
                item.BringIntoView();

        }

        public static readonly DependencyProperty IsSelectedOnRightClick =
            DependencyProperty.RegisterAttached(
               "IsSelectedOnRightClick",
               typeof(bool),
               typeof(TreeViewItemBehavior),
               new UIPropertyMetadata(false, OnIsSelectedOnRightClickChanged));

        public static bool GetIsSelectedOnRightClick(
          TreeViewItem treeViewItem) {
            return (bool)treeViewItem.GetValue(IsSelectedOnRightClick);
        }

        public static void SetIsSelectedOnRightClick(
          TreeViewItem treeViewItem, bool value) {
            treeViewItem.SetValue(IsSelectedOnRightClick, value);
        }

        private static void OnIsSelectedOnRightClickChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs args) {
            TreeViewItem item = depObj as TreeViewItem;
            if (item == null)
                return;

            if (!(args.NewValue is bool))
                return;

            if ((bool)args.NewValue)
                item.PreviewMouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(item_PreviewMouseRightButtonUp);
            else
                item.PreviewMouseRightButtonUp -= new System.Windows.Input.MouseButtonEventHandler(item_PreviewMouseRightButtonUp);
        }

        /// <summary>
        /// PreviewMouseRightButtonUp tunnels, so every hooked ancestor item also runs this handler;
        /// each one searches upward from OriginalSource, so all of them reach the same innermost
        /// TreeViewItem under the cursor.
        /// </summary>
        static void item_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            TreeViewItem item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (item != null)
                item.Focus();
        }

        /// <summary>
        /// Walks VisualTreeHelper parents until the runtime type equals T exactly, so an element of
        /// a type derived from T is passed over; returns null when the walk leaves the tree without
        /// a match or the source is null.
        /// </summary>
        static DependencyObject VisualUpwardSearch<T>(DependencyObject source) {
            while (source != null && source.GetType() != typeof(T)) {
                source = VisualTreeHelper.GetParent(source);
            }

            return source;
        }


    }
}
