/*
 * Asks the handler for the editor to lay over a grid cell; the handler sets AdorningEditor, or
 * null for none.
 */
using System.Windows;
using Infragistics.Windows.DataPresenter;

namespace Butler.Library.Processors.GUI.Heating_GUI.Behaviour
{
    public class RequestAdorningEditorRoutedEventArgs : RoutedEventArgs
    {
        public RequestAdorningEditorRoutedEventArgs(Cell adornedCell)
        {
            AdornedCell = adornedCell;
        }

        public Cell AdornedCell { get; private set; }
        public FrameworkElement AdorningEditor { get; set; }
    }
}
