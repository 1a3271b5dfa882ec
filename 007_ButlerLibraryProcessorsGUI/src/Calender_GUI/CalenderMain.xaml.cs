/*
 * Calendar processor editor that shows one chart tab for each date range of the first profile from
 * the server, with each chart loaded with that profile's scenarios. Saving acts only on the
 * selected tab. Its switch points are committed in the chart first, then changed ports, their
 * descriptions and a changed date range are pushed to the server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Butler.ClientHelper;
using Butler.Library.WSContracts.Calender;
using Butler.WSContracts.Processor.Calender;
using Butler.WSContracts;

namespace Butler.Library.Processors.GUI.Calender_GUI
{
    /// <summary>
    /// Interaction logic for CalenderMain.xaml
    /// </summary>
    public partial class CalenderMain : UserControl
    {
        private ConnectClientInfo<ICalenderProcessorWS> mClient;
        /// <summary>
        /// Filled in the same order as the tabs in tcCharts, so the selected tab's index is also
        /// its index here.
        /// </summary>
        private List<ChartControl> mCharts;
        private List<WSProfile> mProfiles;
        private List<WSScenario> mScenarios;

        /// <summary>
        /// client is used at once to fetch profiles, so it must not be null.
        /// </summary>
        public CalenderMain(ConnectClientInfo<ICalenderProcessorWS> client)
        {
            InitializeComponent();
            mClient = client;
            mCharts = new List<ChartControl>();
            mProfiles = mClient.ProcClient.GetProfiles();
            setCharts();
        }

        /// <summary>
        /// Returns true when anything was sent. With no tab selected, which is always the case when
        /// there are no profiles, nothing is saved. Ports are taken from the first profile.
        /// </summary>
        public bool SaveData()
        {
            bool changed = false;
            if (tcCharts.SelectedIndex < 0)
            {
                return changed;
            }
            ChartControl chart = mCharts[tcCharts.SelectedIndex];

            // Runs before the IsChanged checks below.
            chart.SaveSwitchPoint();

            foreach (WSIdentifier port in mProfiles[0].PortIDs)
            {
                if (chart.IsChanged(port))
                {
                    mClient.ProcClient.UpdateScenarioSwitchPoints(port, chart.GetSwitchPoints(port));
                    string desc = chart.GetDescription(port);
                    // A null description is not sent.
                    if (desc != null)
                    {
                        mClient.ProcClient.SetScenarioDescription(port, desc);
                    }
                    changed = true;
                }
            }
            if (chart.DateChanged)
            {
                mClient.ProcClient.UpdateDateRange(mProfiles[0].ProfileID, chart.GetDateRange());
                changed = true;
            }
            return changed;
        }

        private void setCharts()
        {
            // Only the first profile is shown; with no profiles no tabs are built and mScenarios
            // stays null.
            if (mProfiles.Count > 0)
            {
                mScenarios = mClient.ProcClient.GetWSScenarios(mProfiles.First().ProfileID);
                foreach (WSDateRange dr in mProfiles.First().DateRanges)
                    addTab(dr);
            }
        }

        private void addTab(WSDateRange dr)
        {
            ChartControl cont = new ChartControl();
            TabItem item = new TabItem();
            string s = makeLabel(dr);
            item.Header = s;
            cont.lHeader.Content = s;
            cont.initChart(dr, mScenarios, mClient.ButlerServer);
            item.Content = cont;
            tcCharts.Items.Add(item);
            mCharts.Add(cont);
        }

        private string makeLabel(WSDateRange dr)
        {
            if (dr != null)
            {
                return dr.Description;
            }
            return "";
        }
    }
}
