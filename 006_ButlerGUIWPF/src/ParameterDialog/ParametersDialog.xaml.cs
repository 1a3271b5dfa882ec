/*
 * A window around ParametersDialogControl that forwards its data context to the control, sets its
 * title from a Device context and lets the Default button ask the control to reset values.
 */
using System.Windows;
using System.Windows.Controls;
using Butler.Core.Collections;
using Butler.GUI.Core;
using Butler.GUI.WPF.Controls;
using Butler.GUI.WPF.Properties;
using Butler.Project.eib;
using Butler.ProjectFile;
using Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.ParameterDialog
{
    public partial class ParametersDialog : Window
    {

        public ParametersDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// OK and Cancel both only close the window; neither sets DialogResult nor undoes edits
        /// here.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void DefaultButton_Click(object sender, RoutedEventArgs e)
        {
            ParamDialogControl.ResetDefaults();
        }

        private void ParameterDialog_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ParamDialogControl.DataContext = this.DataContext;
            Device logicdevice = this.DataContext as Device;
            if (logicdevice != null)
            {
                // For a device named "Dimmer", the title becomes "Dimmer - " followed by the
                // resource text. Data contexts that are not a Device leave the title unchanged.
                this.Title = logicdevice.Name + " - " + Properties.Resources.Parameters_Dialog_Title;
            }
        }
    }
}
