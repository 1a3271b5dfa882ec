/*
 * The text box a tree item shows while its view model is in edit mode (F2): it takes the focus
 * when it appears, Enter or leaving it writes the text to the bound property, Escape drops the
 * edit, and either way the view model leaves edit mode. Bind Text with UpdateSourceTrigger=Explicit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Butler.GUI.Core.ViewModels;

namespace Butler.GUI.WPF.Controls
{
    public class EditBox : TextBox
    {
        public EditBox()
        {
            IsVisibleChanged += EditBox_IsVisibleChanged;
        }

        private void EditBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Focused once the box is laid out; a box that has just become visible can't take the focus yet.
            if (IsVisible)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(delegate { Focus(); SelectAll(); }));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter) EndEdit(true);
            else if (e.Key == Key.Escape) EndEdit(false);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            EndEdit(true);
        }

        private void EndEdit(bool commit)
        {
            TreeViewItemViewModel item = DataContext as TreeViewItemViewModel;
            if (item == null || !item.IsInEditMode) return;
            if (commit) GetBindingExpression(TextProperty).UpdateSource();
            else GetBindingExpression(TextProperty).UpdateTarget();
            item.IsInEditMode = false;
        }
    }
}
