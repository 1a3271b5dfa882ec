/*
 * Converters for the heating grid's quarter-hour cells. Each binds to a row's HeatingScenario and
 * gives the cell of its slot: the text, and the background, which is the highlight brush when the
 * slot lies in the configuration's selected interval of this scenario.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Butler.Library.Processors.GUI.Heating_GUI.Heating;

namespace Butler.Library.Processors.GUI.Heating_GUI.Behaviour
{
    /// <summary>
    /// The converter parameter of a cell's background: its slot and the shared configuration.
    /// </summary>
    public class ScenarioParent
    {
        public ScenarioParent(int index, Heating.HeatingConfiguration configuration)
        {
            Index = index;
            Configuration = configuration;
        }

        public int Index { get; private set; }
        public Heating.HeatingConfiguration Configuration { get; private set; }
    }

    public class ScenarioToBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            HeatingScenario scenario = value as HeatingScenario;
            ScenarioParent parent = parameter as ScenarioParent;
            if (scenario == null || parent == null)
                return null;

            HeatingInterval selected = parent.Configuration.SelectedInterval;
            if (selected != null && scenario.Intervals.Contains(selected))
            {
                int start = selected.Start.Hours * 4 + selected.Start.Minutes / 15;
                int end = selected.End.Hours * 4 + selected.End.Minutes / 15;
                if (parent.Index >= start && parent.Index < end)
                    return Brushes.Yellow;
            }
            return scenario.SubIntervals[parent.Index].Background;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ScenarioToTextValue : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            HeatingScenario scenario = value as HeatingScenario;
            if (scenario == null || !(parameter is int))
                return null;
            return scenario.SubIntervals[(int)parameter].Text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
