/*
 * Builds an editable table of sequence steps: a header with a delete column, a period column and
 * one column per output port, then one SequenceRow for each entry in GUIData.Sequence. GUIData
 * must hold its data before FillGUI runs, because the rows are created from it at that point.
 * Adding and deleting keep spSequences and GUIData.Sequence in step. CheckIfSequenceIsEmpty swaps
 * the header for a placeholder label when no rows remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Butler.Library.WSContracts.Sequence;
using Butler.WSContracts.Communication;
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Delay;
using Butler.Library.Processors.GUI.Properties;
using Butler.WSContracts;


namespace Butler.Library.Processors.GUI.Sequence_GUI
{
    public partial class SequenceMain : UserControl
    {
        /// <summary>
        /// Holds output ports only. Their order sets the header column order and the order of
        /// PortData in new entries.
        /// </summary>
        private List<WSPort> mPorts;

        public SequenceMain()
        {
            InitializeComponent();

            GUIData = new Library.WSContracts.Sequence.SequenceData();
            mPorts = new List<WSPort>();
        }

        public SequenceData GUIData { get; set; }

        /// <summary>
        /// Nothing is cleared first, so a second call adds the ports and headers again.
        /// </summary>
        public void FillGUI(List<WSPort> ports)
        {
            foreach (WSPort port in ports)
            {
                if (port.Direction == PortDirection.OutPort)
                    mPorts.Add(port);
            }

            // create headers
            AddHeaderTextBlock("", "delete");
            // Columns with the same SharedSizeGroup name share one width inside the DockPanel
            // marked Grid.IsSharedSizeScope.
            AddHeaderTextBlock(Properties.Resources.sequence_header_period, "period");
            mPorts.ForEach(p =>
            {
                // For example, a port named Lamp with server type bool gets the header "Lamp" and
                // "(bool)" on two lines.
                AddHeaderTextBlock(p.Description.Name + "\n(" + p.DataType.ServerType + ")", "port");
            });

            // create sequence entries
            GUIData.Sequence.ForEach(se =>
            {
                spSequences.Children.Add(new SequenceRow(se, mPorts, this));
            });

            CheckIfSequenceIsEmpty();
        }

        /// <summary>
        /// Removes both the row and its entry from GUIData; a null row is ignored.
        /// </summary>
        internal void DeleteRow(SequenceRow sr)
        {
            if (sr != null)
            {
                spSequences.Children.Remove(sr);
                GUIData.Sequence.Remove(sr.GUIData);
                CheckIfSequenceIsEmpty();
            }
        }

        // handling buttons
        void Button_Click_Add(object sender, RoutedEventArgs e)
        {
            // A new entry gets a zero period and one empty-valued PortData per output port, keyed
            // by that port's UUID, in mPorts order.
            SequenceEntry se = new SequenceEntry();
            se.Period = new DelayData();
            se.Period.Span = new TimeSpan();
            se.PortSequences = new List<PortData>();

            foreach (WSPort port in mPorts)
            {
                PortData portData = new PortData();
                portData.ID = new WSIdentifier();
                portData.ID.UUID = port.Identifier.UUID;
                portData.Value = "";
                se.PortSequences.Add(portData);
            }

            AddSequenceEntry(se);
        }
        


        private void AddSequenceEntry(SequenceEntry se)
        {
            GUIData.Sequence.Add(se);
            spSequences.Children.Add(new SequenceRow(se, mPorts, this));
            CheckIfSequenceIsEmpty();
        }

        private void AddHeaderTextBlock(string text, string sharedsizegroup)
        {
            Grid grid = new Grid();
            ColumnDefinition cd = new ColumnDefinition();
            cd.SharedSizeGroup = sharedsizegroup;
            grid.ColumnDefinitions.Add(cd);

            TextBlock textBlock = new TextBlock();
             textBlock.Margin = new Thickness(5);
            textBlock.Text = text;
            textBlock.TextAlignment = TextAlignment.Center;
            grid.Children.Add(textBlock);
            spHeader.Children.Add(grid);
        }

        private void CheckIfSequenceIsEmpty()
        {
            // Counts the rows in spSequences rather than GUIData.Sequence; the two stay equal only
            // because AddSequenceEntry and DeleteRow change both.
            bool seqIsEmpty = spSequences.Children.Count < 1;

            if (seqIsEmpty)
            {
                lNoSequence.Visibility = Visibility.Visible;
                spHeader.Visibility = Visibility.Collapsed;
            }
            else
            {
                lNoSequence.Visibility = Visibility.Collapsed;
                spHeader.Visibility = Visibility.Visible;
            }
        }
    }
}
