/*
 * Remote-control panel that forwards the user's player, playlist, transport and volume choices to
 * an ISqueezeRemoteWS client, and polls that client once a second to show the current state. The
 * timer is created in the constructor but only started when SqueezeConfigData is assigned, so
 * Players should be set first for the saved player to be preselected. Each tick is moved to the UI
 * thread, where UpdateGUI reads the player status and rewrites the pause button, the volume slider
 * and the title label.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Butler.Library.WSContracts.SqueezeRemote;
using System.Timers;

namespace Butler.Library.Processors.GUI.SqueezeRemote_GUI
{
    /// <summary>
    /// Interaction logic for SqueezeRemoteMain.xaml
    /// </summary>
    public partial class SqueezeRemoteMain : UserControl
    {
        private ISqueezeRemoteWS mSqueezeClient;
        private Timer mTimer;
        private List<PlayerInfo> mPlayers;
        private List<PlaylistInfo> mPlaylists;
        private SqueezeData mSqueezeConfigData;
 
        public SqueezeRemoteMain(ISqueezeRemoteWS  client)
        {
            InitializeComponent();
            mSqueezeClient = client;
            TextChanged = false;
            mTimer = new Timer(1000);
            mTimer.Elapsed += new ElapsedEventHandler(mTimer_Elapsed);
        }

        private void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // WPF controls may only be touched from their owning thread, so the timer tick queues
            // UpdateGUI on the Dispatcher instead of calling it directly.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => UpdateGUI()));

           
        }

        public List<PlayerInfo> Players
        {
            get { return mPlayers;}
            set 
            {
                mPlayers = value;
                // The combo's ItemsSource is bound to its DataContext, so replacing the list
                // repopulates the combo.
                comboPlayers.DataContext = mPlayers;
            }
        }

        public List<PlaylistInfo> Playlists
        {
            get { return mPlaylists; }
            set
            {
                mPlaylists = value;
                comboPlaylists.DataContext = mPlaylists;
            }
        }

        public SqueezeData SqueezeConfigData
        {
            get
            {
                return mSqueezeConfigData;
            }
            set
            {
                mSqueezeConfigData = value;
                gridServerSettings.DataContext = mSqueezeConfigData.MySettings;
                // Assigning this property is what starts the once-a-second polling.
                InitGUI();
            } 
        }

        private void InitGUI()
        {
            if (Players != null && SqueezeConfigData.MyPlayer != null)
            {
                // Matches by ID, not by reference, so a saved player whose ID equals the third
                // list entry's selects index 2, which also fires comboPlayers_SelectionChanged.
                int i = Players.FindIndex(p => p.ID.Equals(SqueezeConfigData.MyPlayer.ID));
                if (i > -1)
                {
                    comboPlayers.SelectedIndex = i;
                }

            }
            mTimer.Start();

        }

        private void UpdateGUI()
        {
            PlayerStatus status = mSqueezeClient.GetPlayerStatus();
            SetPauseButton(status.State);
            if (status.Volume != null)
            {
                // Assigning the slider also raises sliderVolume_ValueChanged, which sends this
                // volume back through SetVolume.
                sliderVolume.Value = (double)status.Volume.Value;
            }
            if (string.IsNullOrEmpty(status.ActiveTitle))
            {
                lTitle.Content = Properties.Resources.squeeze_label_notitle;
            }
            else
                lTitle.Content = status.ActiveTitle;
        }

        private void SetPauseButton(PauseState ps)
        {
            if (ps == PauseState.Pause)
            {
                // buttonPause_Click reads this glyph string back to pick the next command, so both
                // places must use the same strings.
                buttonPause.Content = ";";
                buttonPause.Foreground = new SolidColorBrush(Colors.Yellow);
            }
            else
            {
                buttonPause.Content = "4";
                buttonPause.Foreground = new SolidColorBrush(Colors.LightGreen);
            }
        }

        private void buttonPause_Click(object sender, RoutedEventArgs e)
        {
            // While the button holds the string set for a non-paused state, a click requests
            // Pause; otherwise it requests Play.
            PauseState ps = buttonPause.Content.ToString().Equals("4")?PauseState.Pause:PauseState.Playing;
            mSqueezeClient.Play(ps);
        }

        private void buttonStop_Click(object sender, RoutedEventArgs e)
        {
            mSqueezeClient.Play(PauseState.Stop);
        }

        private void buttonPrev_Click(object sender, RoutedEventArgs e)
        {
            mSqueezeClient.PrevTitle();
        }

        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            mSqueezeClient.NextTitle();
        }

        private void sliderVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider runs from 0 to 100 and the cast truncates, so 42.7 is sent as 42.
            mSqueezeClient.SetVolume((uint)sliderVolume.Value);
        }

        private void comboPlayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; any other index is used directly on
            // Players, so the combo must show that same list in the same order.
            int i = comboPlayers.SelectedIndex;
            if (i > -1)
            {
                mSqueezeClient.SetSelectedPlayer(Players[i]);
            }
        }

        /// <summary>
        /// Flags an edit to the server or port boxes; nothing in this class sets it back to false.
        /// </summary>
        public bool TextChanged { get; set; }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
                TextChanged = true;
        }

        internal void Dispose()
        {
            mTimer.Stop();
            mTimer.Dispose();
        }

        private void comboPlaylists_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int i = comboPlaylists.SelectedIndex;
            if (i > -1)
            {
                mSqueezeClient.LoadPlaylist(Playlists[i]);
            }
        }
    }
}
