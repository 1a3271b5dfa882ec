/*
 * Edits the value of the device parameter given as data context: a choice of its enumeration
 * values when it has any, otherwise a text box. Tab (without Shift) raises ParameterExitOnTab, and
 * ResetToDefaultValues puts the parameter back to its default value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Butler.Project.eib;

namespace Butler.GUI.WPF.ParameterDialog
{
    /// <summary>
    /// The four controls are built in code and stacked in a StackPanel; which of the choice box and
    /// the text box is shown is decided again on each ShowParameter call.
    /// </summary>
    public class ParametersEditor : UserControl
    {
        private readonly TextBlock mName = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock mDescription = new TextBlock { TextWrapping = TextWrapping.Wrap };
        /// <summary>
        /// Each enumeration value is listed by its DisplayedValue, while the parameter keeps its
        /// RealValue as text.
        /// </summary>
        private readonly ComboBox mChoice = new ComboBox { DisplayMemberPath = "DisplayedValue" };
        private readonly TextBox mText = new TextBox();
        /// <summary>True while the controls are filled from the parameter, so that is not written back.</summary>
        private bool mShowing;

        public ParametersEditor()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(mName);
            panel.Children.Add(mDescription);
            panel.Children.Add(mChoice);
            panel.Children.Add(mText);
            Content = panel;
            mChoice.SelectionChanged += Choice_SelectionChanged;
            mText.TextChanged += Text_TextChanged;
            // A new data context refills all controls, so the editor follows whichever parameter
            // it is given, including none.
            DataContextChanged += delegate { ShowParameter(); };
        }

        public event EventHandler ParameterExitOnTab;

        /// <summary>
        /// Writes DefaultValue straight into the parameter, then refills the controls under
        /// mShowing so the refill does not write the value a second time; without a DeviceParameter
        /// as context nothing changes.
        /// </summary>
        public void ResetToDefaultValues()
        {
            DeviceParameter parameter = DataContext as DeviceParameter;
            if (parameter == null) return;
            parameter.Value = parameter.DefaultValue;
            ShowParameter();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // Only plain Tab is taken, and only while ParameterExitOnTab has a subscriber;
            // otherwise Tab and Shift+Tab move focus as usual. The preview event runs before the
            // combo box or text box sees the key.
            if (e.Key == Key.Tab && (Keyboard.Modifiers & ModifierKeys.Shift) == 0 && ParameterExitOnTab != null)
            {
                e.Handled = true;
                ParameterExitOnTab(this, EventArgs.Empty);
            }
        }

        private void ShowParameter()
        {
            DeviceParameter parameter = DataContext as DeviceParameter;
            bool hasChoice = parameter != null && parameter.Parameter.ParamType.EnumValues.Count > 0;
            // The assignments below raise SelectionChanged and TextChanged; the flag keeps those
            // handlers from writing the controls' values back into the parameter while it is being
            // shown.
            mShowing = true;
            mName.Text = parameter == null ? null : parameter.Name;
            mDescription.Text = parameter == null ? null : parameter.Description;
            mChoice.ItemsSource = hasChoice ? parameter.Parameter.ParamType.EnumValues.OrderBy(value => value.DisplayOrder).ToList() : null;
            // Matches by text: a stored Value of "1" selects the value whose RealValue is 1; if
            // none matches, nothing is selected.
            mChoice.SelectedItem = hasChoice ? parameter.Parameter.ParamType.EnumValues.FirstOrDefault(value => value.RealValue.ToString() == parameter.Value) : null;
            mText.Text = parameter == null ? null : parameter.Value;
            mChoice.Visibility = hasChoice ? Visibility.Visible : Visibility.Collapsed;
            // With no parameter, both input controls are collapsed and only the empty name and
            // description remain.
            mText.Visibility = parameter != null && !hasChoice ? Visibility.Visible : Visibility.Collapsed;
            mShowing = false;
        }

        private void Choice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DeviceParameter parameter = DataContext as DeviceParameter;
            ParameterEnumerationValue value = mChoice.SelectedItem as ParameterEnumerationValue;
            // The chosen value is stored as its RealValue text; a selection cleared to null leaves
            // the parameter unchanged.
            if (!mShowing && parameter != null && value != null) parameter.Value = value.RealValue.ToString();
        }

        private void Text_TextChanged(object sender, TextChangedEventArgs e)
        {
            DeviceParameter parameter = DataContext as DeviceParameter;
            // Every keystroke is written straight into Value, with no check against the parameter
            // type.
            if (!mShowing && parameter != null) parameter.Value = mText.Text;
        }
    }
}
