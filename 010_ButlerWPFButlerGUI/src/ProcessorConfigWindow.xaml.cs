/*
 * Hosts a module's configuration page inside this window. Connect picks the processor's use case
 * for the requested mode, creates the page control from the named assembly and type, sizes the
 * window from the page's minimum size, adds any extra buttons and links the page to the service
 * URLs. After that, the OK, Apply, Cancel and extra-button handlers pass their work to the page
 * held in mIGUI, so Connect must have succeeded before any of them runs.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Butler.ClientHelper;
using Butler.WSContracts.Processor;
using Butler.WPFButlerGUI.Properties;
using System.Runtime.Remoting;

#endregion

namespace Butler.WPFButlerGUI {
    /// <summary>
    /// Interaction logic for ProcessorConfigWindow.xaml
    /// </summary>
    public partial class ProcessorConfigWindow : Window {
        #region Fields (2)

        /// <summary>
        /// The same object as the hosted control, seen through its page interface; every button
        /// handler calls into it.
        /// </summary>
        private IConfigPage mIGUI;
        /// <summary>
        /// Only buttons listed here are passed on to the page by newButton_Click.
        /// </summary>
        private List<Button> mCustomButtons;

        #endregion Fields

        #region Constructors (1)

        public ProcessorConfigWindow() {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (7)

        // Public Methods (1) 

        public bool Connect(WSProcessor proc, WSUseCase.Usecase use) {
            try {
                WSUseCase uc;

                // Obtain use case object
                uc = proc.UseCase.Find( p => p.GUIUseCase.Contains(use) );

                // A missing server page falls back to the client page; use itself is changed, so
                // all later steps treat the window as being in client mode.
                if (uc == null) {
                    if (use == WSUseCase.Usecase.Configuration) {
                        use = WSUseCase.Usecase.Information;
                        uc = proc.UseCase.Find( p => p.GUIUseCase.Contains(use) );
                    }

                    if (uc == null) {
                        MessageBox.Show(Properties.Resources.msg_error_nogui);
                        return false;
                    }
                }

                // Create GUI instance
                UserControl iGui = (UserControl)Activator.CreateInstance(uc.WCFControlAssembly, uc.WCFControl).Unwrap();
                mIGUI = iGui as IConfigPage;

                // Set window properties
                Title = proc.Description.Name;
                // Height adds 80 to the page's minimum height, so a minimum of 400 gives 480;
                // width takes the page's minimum unchanged.
                MinHeight = Height = mIGUI.MinSize.Height + 80;
                MinWidth = Width = mIGUI.MinSize.Width;

                dpConfig.Children.Add(iGui);

                // NaN means Auto, so the page fills the dock panel and follows the window as it is
                // resized.
                iGui.Width = double.NaN;
                iGui.Height = double.NaN;

                // Interface Properties
                ResizeMode = (mIGUI.IsResizeable) ? ResizeMode.CanResizeWithGrip : ResizeMode.CanMinimize;

                // In client mode only the OK button stays visible, including when a server request
                // fell back to the client page.
                if (use == WSUseCase.Usecase.Information) {
                    bApply.Visibility = Visibility.Collapsed;
                    bCancel.Visibility = Visibility.Collapsed;
                }

                if (mIGUI.HasCustomButtons) {
                    CreateCustomButtons(mIGUI.CustomButtons);
                }

                mIGUI.ConnectToServer(proc.Identifier.UUID, uc.BaseURL, uc.ProcURL, use);

                return true;

            } catch (Exception e) {
                MessageBox.Show(Properties.Resources.msg_error_failedtoload + "\n\n" + e.Message);
            }

            return false;
        }


        private void CreateCustomButtons(List<string> customButtons) {
            mCustomButtons = new List<Button>();

            foreach (string custom in customButtons) {
                Button newButton = new Button();
                spCustomButtons.Children.Add(newButton);
                // Tag holds the first index of the label, so duplicate labels report the same
                // index to the page.
                newButton.Tag = customButtons.IndexOf(custom);
                newButton.Margin = new Thickness(5);
                newButton.Height = bOk.Height;
                newButton.Content = custom;
                newButton.Click += newButton_Click;

                mCustomButtons.Add(newButton);
            }

        }

        private void newButton_Click(object sender, RoutedEventArgs e) {
            Button buttonIn = sender as Button;

            if (mCustomButtons.Contains(buttonIn)) {
                int index = (int)buttonIn.Tag;

                mIGUI.CustomButtonClick(index);
            }
        }



        /// <summary>
        /// OK saves first, then lets the page close before the window does; Cancel closes without
        /// doing either.
        /// </summary>
        private void bOK_Click(object sender, RoutedEventArgs e) {
            mIGUI.Save();

            OnClose();
        }

        private void bCancel_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void bApply_Click(object sender, RoutedEventArgs e) {
            mIGUI.Save();
        }

        private void OnClose() {
            mIGUI.Close();
            Close();
        }

        #endregion Methods
    }
}
