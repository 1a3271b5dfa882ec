/*
 * Builds the editor control for a scheduler value or reference type. Temperature values get a
 * IntervalValueEditor and ScenarioName references a ScenarioNameEditor; any other type gets none
 * (null), and the views then keep their plain presenters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    public static class EditorManager
    {
        public static FrameworkElement CreateEditors(Type type)
        {
            if (type == typeof(Temperature))
                return new IntervalValueEditor();
            if (type == typeof(ScenarioName))
                return new ScenarioNameEditor();
            return null;
        }
    }

    /// <summary>
    /// Text box over the Value of its DataContext; raises ContentValueChanged when an edit has
    /// been written to the value.
    /// </summary>
    public class IntervalValueEditor : TextBox, ICustomEditor
    {
        public event EventHandler ContentValueChanged;

        public IntervalValueEditor()
        {
            MinWidth = 50;
            Binding binding = new Binding("Value");
            binding.Mode = BindingMode.TwoWay;
            binding.NotifyOnSourceUpdated = true;
            SetBinding(TextBox.TextProperty, binding);
            SourceUpdated += (sender, e) => RaiseContentValueChanged(EventArgs.Empty);
        }

        public void RaiseContentValueChanged(EventArgs e)
        {
            if (ContentValueChanged != null)
                ContentValueChanged(this, e);
        }
    }

    /// <summary>
    /// Text box over the Name of its DataContext, the scenario's ScenarioName reference in the
    /// category grid's Name column.
    /// </summary>
    public class ScenarioNameEditor : TextBox
    {
        public ScenarioNameEditor()
        {
            MinWidth = 50;
            Binding binding = new Binding("Name");
            binding.Mode = BindingMode.TwoWay;
            SetBinding(TextBox.TextProperty, binding);
        }
    }
}
