/*
 * The commands of the topology pane: add an area, add a line to the selected area, delete the
 * selected area or line. They are bound for every AreasPaneControl and act on its Topology and on
 * the tree's selected item; the view models carry each change into the project's areas and lines.
 * A new area or line gets the lowest address (0-15) its parent does not use yet.
 */
using System.Linq;
using System.Windows.Input;
using Butler.GUI.WPF.Panes.Areas;
using Butler.GUI.WPF.Properties;
using Butler.GUI.WPF.ViewModels;
using Butler.Project.eib;

namespace Butler.GUI.WPF.Commands
{
    public static class Commands
    {
        private const short MAX_ADDRESS = 15;

        public static readonly RoutedUICommand AddAreaCommand = new RoutedUICommand(Resources.Butler_GUI_WPF_Commands_AddAreaCommand, "AddArea", typeof(Commands));
        public static readonly RoutedUICommand AddLineCommand = new RoutedUICommand(Resources.Butler_GUI_WPF_Commands_AddLineCommand, "AddLine", typeof(Commands));
        public static readonly RoutedUICommand DeleteAreaCommand = new RoutedUICommand(Resources.Butler_GUI_WPF_Commands_Delete, "DeleteArea", typeof(Commands));
        public static readonly RoutedUICommand DeleteLineCommand = new RoutedUICommand(Resources.Butler_GUI_WPF_Commands_Delete, "DeleteLine", typeof(Commands));

        static Commands()
        {
            Bind(AddAreaCommand, AddArea_Executed, AddArea_CanExecute);
            Bind(AddLineCommand, AddLine_Executed, AddLine_CanExecute);
            Bind(DeleteAreaCommand, DeleteArea_Executed, DeleteArea_CanExecute);
            Bind(DeleteLineCommand, DeleteLine_Executed, DeleteLine_CanExecute);
        }

        private static void Bind(ICommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
        {
            CommandManager.RegisterClassCommandBinding(typeof(AreasPaneControl), new CommandBinding(command, executed, canExecute));
        }

        /// <summary>
        /// The lowest address from 0 to 15 that none of the given addresses uses, or -1.
        /// </summary>
        private static short FreeAddress(System.Collections.Generic.IEnumerable<short> used)
        {
            for (short address = 0; address <= MAX_ADDRESS; address++)
            {
                if (!used.Contains(address)) return address;
            }
            return -1;
        }

        private static short FreeAreaAddress(AreasPaneControl pane)
        {
            return FreeAddress(pane.Topology.Areas.Select(area => area.Area.Address));
        }

        /// <summary>
        /// The area the selection belongs to: a selected area, or the area of a selected line.
        /// </summary>
        private static AreaViewModel SelectedArea(AreasPaneControl pane)
        {
            if (pane.Topology == null) return null;
            object selected = pane.TreeView.SelectedItem;
            return pane.Topology.Areas.FirstOrDefault(area => area == selected || area.Lines.Contains(selected as LineViewModel));
        }

        private static void AddArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            e.CanExecute = pane.Topology != null && FreeAreaAddress(pane) > -1;
        }

        private static void AddArea_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            pane.Topology.Areas.Add(new AreaViewModel(new Area { Address = FreeAreaAddress(pane) }));
        }

        private static void AddLine_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            AreaViewModel area = SelectedArea((AreasPaneControl)sender);
            e.CanExecute = area != null && FreeAddress(area.Area.Lines.Select(line => line.Address)) > -1;
        }

        private static void AddLine_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AreaViewModel area = SelectedArea((AreasPaneControl)sender);
            area.Lines.Add(new LineViewModel(new Line { Address = FreeAddress(area.Area.Lines.Select(line => line.Address)) }));
        }

        private static void DeleteArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            e.CanExecute = pane.Topology != null && pane.TreeView.SelectedItem is AreaViewModel;
        }

        private static void DeleteArea_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            pane.Topology.Areas.Remove((AreaViewModel)pane.TreeView.SelectedItem);
        }

        private static void DeleteLine_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            e.CanExecute = pane.TreeView.SelectedItem is LineViewModel && SelectedArea(pane) != null;
        }

        private static void DeleteLine_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AreasPaneControl pane = (AreasPaneControl)sender;
            SelectedArea(pane).Lines.Remove((LineViewModel)pane.TreeView.SelectedItem);
        }
    }
}
