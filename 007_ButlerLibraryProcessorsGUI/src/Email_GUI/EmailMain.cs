/*
 * Shows e-mail settings: the GUIData object is also the control's DataContext, so bindings in the
 * view edit it directly. The constructor installs an empty EmailData, and assigning GUIData swaps
 * in another.
 */
using Butler.Library.WSContracts.Email;
using System.Windows;
using System.Windows.Controls;

namespace Butler.Library.Processors.GUI.Email_GUI
{
    /// <summary>
    /// Interaction logic for EmailMain.xaml
    /// </summary>
    public partial class EmailMain : UserControl
    {
        private EmailData mGUIData;

        public EmailMain()
        {
            InitializeComponent();
            GUIData = new EmailData();
        }

        public EmailData GUIData
        {
            get { return mGUIData; }
            set
            {
                mGUIData = value;
                DataContext = mGUIData;
            }
        }
    }
}
