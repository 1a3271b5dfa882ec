/*
 * Base of every processor configuration page (the XAML root, with the service contract as
 * x:TypeArguments). ConnectToServer opens the processor's service through GUIClient and hands over
 * to OnConnect; Save returns OnSave; Close runs OnClose and then closes the service channel.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Butler.ClientHelper;
using Butler.WSContracts.Processor;

namespace Butler.WPFButlerGUI {
    public class ProcessorConfig<T> : UserControl, IConfigPage where T : class {
        protected ConnectClientInfo<T> mClient;
        private bool mRequireIServer;
        private List<string> mCustomButtons = new List<string>();

        /// <param name="requireIServer">also open the server's IServer and find this processor
        /// (mClient.MyProcessor, mClient.ButlerServer)</param>
        public ProcessorConfig(bool requireIServer) {
            mRequireIServer = requireIServer;
        }

        public Size MinSize {
            get { return new Size(400, 400); }
        }

        public bool IsResizeable {
            get { return true; }
        }

        public bool HasCustomButtons {
            get { return mCustomButtons.Count > 0; }
        }

        /// <summary>Labels of the page's own buttons; the index is passed to CustomButtonClick.</summary>
        public List<string> CustomButtons {
            get { return mCustomButtons; }
        }

        public void ConnectToServer(string procId, string baseUrl, string procUrl, WSUseCase.Usecase use) {
            mClient = GUIClient.Connect<T>(procId, baseUrl, procUrl, mRequireIServer);
            OnConnect(use);
        }

        public bool Save() {
            return OnSave();
        }

        public void Close() {
            OnClose();
            if (mClient != null) {
                GUIClient.Disconnect(mClient);
            }
        }

        public virtual void CustomButtonClick(int index) {
        }

        protected virtual void OnConnect(WSUseCase.Usecase usecase) {
        }

        protected virtual bool OnSave() {
            return true;
        }

        protected virtual void OnClose() {
        }
    }
}
