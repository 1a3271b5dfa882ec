/*
 * Configuration screen for the music-server processor: on connect it builds a SqueezeRemoteMain
 * panel bound to the processor client and loads players, playlists and settings into it. Saving
 * sends the settings back only when the panel reports edits, and closing disposes the panel.
 * OnConnect must run before OnSave or OnClose, since both use the panel it creates.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using static Butler.WSContracts.Processor.WSUseCase;
using Butler.Library.WSContracts.SqueezeRemote;
using Butler.WPFButlerGUI;

namespace Butler.Library.Processors.GUI.SqueezeRemote_GUI
{
    /// <summary>
    /// The root SqueezeRemote Processor form
    /// </summary>
    public partial class SqueezeRemoteConfig : ProcessorConfig<ISqueezeRemoteWS>
    {
        SqueezeRemoteMain SqueezeRemoteGUI;

        /// <summary>
        /// Constructor
        /// </summary>
        public SqueezeRemoteConfig() : base(false)
        {
            InitializeComponent();

            // Add Services buttons
            CustomButtons.Add(Properties.Resources.squeeze_button_browser);
        }

        protected override void OnConnect(Usecase usecase)
        {
            SqueezeRemoteGUI = new SqueezeRemoteMain(mClient.ProcClient);
            
            ParentGrid.Children.Add(SqueezeRemoteGUI);

            SqueezeRemoteGUI.Players = mClient.ProcClient.GetPlayerInfos();
            SqueezeRemoteGUI.Playlists = mClient.ProcClient.GetPlaylists();
            SqueezeRemoteGUI.SqueezeConfigData = mClient.ProcClient.GetSettings();
        }

        protected override bool OnSave()
        {
            return SaveGUIInfo();
        }

        protected override void OnClose()
        {
            SqueezeRemoteGUI.Dispose();
        }

        private bool SaveGUIInfo()
        {
            // The flag is cleared once the server accepts the settings, so a second save with no new
            // edits returns false without calling the server.
            if (SqueezeRemoteGUI.TextChanged == true)
            {
                bool saved = mClient.ProcClient.SetSqueezeServer(SqueezeRemoteGUI.SqueezeConfigData.MySettings);
                if (saved)
                    SqueezeRemoteGUI.TextChanged = false;
                return saved;
            }
            return false;
        }

        #region CustomButtonClick

        /// <summary>
        /// Handles button events
        /// </summary>
        /// <param name="index"></param>
        public override void CustomButtonClick(int index)
        {
            // Index 0 is the only custom button, the browser button added in the constructor; it
            // opens the server's web page on the local machine with the default handler.
            switch (index)
            {
                case 0:
                    Process.Start("http://127.0.0.1:9000/");
                    break;
            }
        }

        #endregion

    }
}
