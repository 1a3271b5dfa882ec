/*
 * One editable row of a timed sequence: a delete button, a period in seconds and one input per
 * port. The constructor binds the period box to Period, which converts to and from the
 * SequenceEntry's TimeSpan. It then adds a column for each port sequence, choosing a
 * BooleanControl or a text box by the port's server type. Deleting hands the row back to the
 * owning SequenceMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Butler.Library.WSContracts.Sequence;
using Butler.Library.Processors.GUI.ValidationRules;
using Butler.Library.Processors.GUI.CommonControls;
using Butler.WSContracts.Communication;
using Butler.WPFButlerGUI;

namespace Butler.Library.Processors.GUI.Sequence_GUI
{
    /// <summary>
    /// Interaktionslogik für SequenceRow.xaml
    /// </summary>
    public partial class SequenceRow : UserControl
    {
        SequenceMain mParent;

        public SequenceRow(SequenceEntry se, List<WSPort> ports, SequenceMain sm)
        {
            InitializeComponent();

            GUIData = se;
            mParent = sm;

            Binding periodBinding;
            periodBinding = GUIHelper.CreateBinding(this,
                tbPeriod, "Period", TextBox.TextProperty);
            periodBinding.ValidationRules.Add(new TimeSpanSecondsOnly());

            // PortSequences and ports are paired by index, so ports needs at least as many entries
            // as the entry has port sequences.
            for (int i = 0; i < se.PortSequences.Count; i++)
            {
                AddColumnEntry(se.PortSequences[i], ports[i]);
            }
        }

        public SequenceEntry GUIData { get; set; }

        public double Period
        {
            // Exposed as seconds in a double: a period of 1 minute 30 seconds reads as 90, and
            // writing 2.5 stores 2.5 seconds.
            get { return GUIData.Period.Span.TotalSeconds; }
            set { GUIData.Period.Span = TimeSpan.FromSeconds(value); }
        }

        void AddColumnEntry(PortData pd, WSPort port)
        {
            Grid g = new Grid();
            ColumnDefinition cd = new ColumnDefinition();
            // The shared size group keeps this column as wide as same-named columns in other rows
            // within one shared-size scope, so port inputs line up vertically.
            cd.SharedSizeGroup = "port";
            g.ColumnDefinitions.Add(cd);

            // Matched by substring, so any server type name containing "Boolean" or "Double" takes
            // that branch; every other type gets a text box with no validation rule.
            if (port.DataType.ServerType.Contains("Boolean"))
            {
                BooleanControl bc = new BooleanControl(pd);
                g.Children.Add(bc);
            }
            else
            {
                TextBox tb = new TextBox();
                tb.Margin = new Thickness(5);
                Binding b = GUIHelper.CreateBinding(pd, tb,
                    "Value", TextBox.TextProperty);

                if (port.DataType.ServerType.Contains("Double"))
                {
                    b.ValidationRules.Add(new FloatingPointNumbersOnly());

                    if (pd.Value.Equals(""))    // falls String noch nicht gesetzt
                        pd.Value = "0";     //  muss Default auf 0 gesetzt werden
                }
                g.Children.Add(tb);
            }

            spMain.Children.Add(g);
        }

        private void bDelete_Click(object sender, RoutedEventArgs e)
        {
            mParent.DeleteRow(this);
        }
    }
}
