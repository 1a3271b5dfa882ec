/*
 * The parameter list of the parameters dialog: the visible parameters of the device given as data
 * context, in display order. Choosing one raises SelectionEvent; SelectNextItem moves on to the
 * next one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Butler.Project.eib;

namespace Butler.GUI.WPF.ParameterDialog
{
    public class TopParametersEditor : UserControl
    {
        private readonly ListBox mList = new ListBox { DisplayMemberPath = "Name" };

        public TopParametersEditor()
        {
            Content = mList;
            mList.SelectionChanged += List_SelectionChanged;
            DataContextChanged += TopParametersEditor_DataContextChanged;
        }

        public event EventHandler SelectionEvent;

        public object SelectedListItem
        {
            get { return mList.SelectedItem; }
        }

        public void SelectNextItem()
        {
            if (mList.SelectedIndex < mList.Items.Count - 1) mList.SelectedIndex++;
        }

        private void TopParametersEditor_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Device device = DataContext as Device;
            mList.ItemsSource = device == null ? null : device.DeviceParameters.Values
                .Where(parameter => parameter.Visible)
                .OrderBy(parameter => parameter.Parameter.DisplayOrder)
                .ToList();
        }

        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectionEvent != null) SelectionEvent(this, EventArgs.Empty);
        }
    }
}
