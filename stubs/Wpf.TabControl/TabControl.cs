/*
 * Plain stand-in for the tab control of assembly Wpf.TabControl (namespace Wpf.Controls), built on the WPF
 * TabControl. The library's own "new tab" button is here a "New Tab" entry of the control's context menu:
 * AddTabItem makes an empty TabItem, raises TabItemAdded so the page can fill it, adds and selects it.
 * TabItem.Icon is kept but not drawn.
 */
using System;
using System.Windows.Controls;

namespace Wpf.Controls
{
    public class TabControl : System.Windows.Controls.TabControl
    {
        public event EventHandler<TabItemEventArgs> TabItemAdded;

        public TabControl()
        {
            MenuItem newTab = new MenuItem();
            newTab.Header = "New Tab";
            newTab.Click += (sender, e) => AddTabItem();
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(newTab);
        }

        private void AddTabItem()
        {
            TabItem item = new TabItem();
            if (TabItemAdded != null)
                TabItemAdded(this, new TabItemEventArgs(item));
            Items.Add(item);
            SelectedItem = item;
        }
    }

    public class TabItem : System.Windows.Controls.TabItem
    {
        public object Icon { get; set; }
    }

    public class TabItemEventArgs : EventArgs
    {
        public TabItemEventArgs(TabItem item)
        {
            TabItem = item;
        }

        public TabItem TabItem { get; private set; }
    }
}
