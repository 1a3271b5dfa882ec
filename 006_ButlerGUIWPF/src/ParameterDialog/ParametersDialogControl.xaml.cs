/*
 * Combines a top list editor and a parameter editor in one control. Choosing an item in the top
 * editor binds the lower editor to it, leaving the lower editor with Tab moves to the next item,
 * and reset requests are passed to the lower editor.
 */
using System;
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
    
    public partial class ParametersDialogControl: UserControl
    {
        public static readonly DependencyProperty DeviceTitleProperty = 
            DependencyProperty.Register("DeviceTitle", typeof(string), typeof(ParametersDialogControl));

        public ParametersDialogControl()
        {
            InitializeComponent();
        }

        public ParametersEditor ParamEditorControl
        {
            get { return this.ParamEditor; }
        }

        public string DeviceTitle
        {
            get { return (string)GetValue(DeviceTitleProperty); }
            set
            {
                // A null value is ignored, so the title cannot be cleared through this property.
                if (value != null) SetValue(DeviceTitleProperty, value);
            }
        }

        void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Passes this control's Tag down to the top editor whenever a non-null data context
            // arrives; a null context leaves the previous Tag in place.
            if (DataContext != null)
            {
                TopParametersEditor.Tag = this.Tag;
            }
        }

        private void TopParametersEditor_SelectionEvent(object sender, EventArgs e)
        {
            // The selected item becomes the lower editor's data context, which is how the two
            // editors stay linked.
            this.ParamEditor.DataContext = this.TopParametersEditor.SelectedListItem;
        }

        private void ParamEditor_ParameterExitOnTab(object sender, EventArgs e)
        {
            this.TopParametersEditor.SelectNextItem();
        }

        public void ResetDefaults()
        {
            ParamEditor.ResetToDefaultValues();
        }
    }
}
