/*
 * Builds the editor for one ForecastDay. The XAML placeholders for part names, temperature boxes
 * and condition lists are removed, then rebuilt in code, one grid column per day part. Each column
 * reads from and writes into its own WSForecastDayPart, while the date picker and the message box
 * write into the ForecastDay itself. Choosing a condition updates that part's WeatherCondition and
 * also loads the matching bitmap from resources into the column's image. All wiring happens in the
 * constructor that takes a ForecastDay; the parameterless one leaves ForecastDay null and connects
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Butler.Library.WSContracts.Forecast;
using Butler.Library.Processors.GUI.Properties;
using Butler.Library.Processors.GUI.ValidationRules;
using Butler.WPFButlerGUI;
using Butler.WSContracts.Forecast;
using System.Windows.Media;

namespace Butler.Library.Processors.GUI.Forecast_GUI
{
    /// <summary>
    /// Interaction logic for ForecastDayControl.xaml
    /// </summary>
    public partial class ForecastDayControl : UserControl
    {
        /// <summary>
        /// Grid columns of the three day parts, with column 0 left for row captions. SetWeatherIcon
        /// and CreateDayPartLabel switch on these values, so they must stay 1, 2 and 3.
        /// </summary>
        private const int mColMorning = 1;
        private const int mColMidday = mColMorning + 1;
        private const int mColNight = mColMidday + 1;

        /// <summary>
        /// Grid rows matching the XAML layout: 1 part names, 2 icons, 3 temperatures, 4 conditions,
        /// 5 day message. Row 0 holds the date picker.
        /// </summary>
        private const int mRowDayPartText = 1;
        private const int mRowWeatherIcon = mRowDayPartText + 1;
        private const int mRowTemperature = mRowWeatherIcon + 1;
        private const int mRowCondition = mRowTemperature + 1;
        private const int mRowCustomText = mRowCondition + 1;

        private const int mTextBoxTemperatureWidth = 35;
        private const int mTextBoxTemperatureMargin = 5;
        private const int mComboBoxConditionMargin = 5;
        private const int mLabelDayPartMargin = 5;

        /// <summary>
        /// Equal maximum and minimum fix every condition list at exactly 130 units wide.
        /// </summary>
        public const double ComboBoxConditionMaxWidth = 130d;
        public const double ComboBoxConditionMinWidth = 130d;

        private const string mPropertyNameTemperature = "Temperature";
        private const string mPropertyNameCustomText = "CustomText";
        private const string mPropertyNameForecastTime = "ForecastTime";
        private const string mPropertyNameWeatherCondition = "WeatherCondition";

        /// <summary>
        /// Shown and written back for a day part whose WeatherCondition is null.
        /// </summary>
        private const WeatherConditionCode mDefaultWeatherCondition = WeatherConditionCode.Sunny;

        public ForecastDay ForecastDay { get; private set; }

        public ForecastDayControl()
        {
            InitializeComponent();
        }

        public ForecastDayControl(ForecastDay forecastDay)
            : this()
        {
            ForecastDay = forecastDay;

            WSForecastDayPart morningForecast = forecastDay.MorningForecast;
            WSForecastDayPart middayForecast = forecastDay.MiddayForecast;
            WSForecastDayPart nightForecast = forecastDay.NightForecast;

            // Must run before the Create calls so the XAML placeholders in the same cells are
            // gone. The three images are kept, because SetWeatherIcon draws into them.
            DeleteControlsCreatedByXamlCode();

            CreateDayPartControls(morningForecast, mColMorning);
            CreateDayPartControls(middayForecast, mColMidday);
            CreateDayPartControls(nightForecast, mColNight);

            textBoxDayMessage.MaxWidth = 410;
            // Equal minimum and maximum pin the message box at 410 units, so long text wraps
            // instead of widening the grid.
            textBoxDayMessage.MinWidth = textBoxDayMessage.MaxWidth;

            // Two-way link between the message box and the day's CustomText, built by GUIHelper
            // from the property name.
            GUIHelper.CreateBinding(forecastDay, textBoxDayMessage, mPropertyNameCustomText, TextBox.TextProperty);

            // The date is set before the handler is attached, so this initial value is not written
            // back to ForecastTime.
            datePicker.SelectedDate = forecastDay.ForecastTime;
            datePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(datePicker_SelectedDateChanged);
        }

        private void datePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            DatePicker datePicker = sender as DatePicker;

            if (datePicker != null)
            {
                // SelectedDate is a DateTime?, so clearing the picker passes null on to
                // ForecastTime.
                ForecastDay.ForecastTime = datePicker.SelectedDate;
            }
        }
        private void DeleteControlsCreatedByXamlCode()
        {
            // delete all controls that have been created in the xaml file
            gridDay.Children.Remove(labelMorning);
            // Nulling the fields drops the last reference to each placeholder. The controls built
            // in code are reachable only through gridDay.Children.
            labelMorning = null;
            gridDay.Children.Remove(labelMidday);
            labelMidday = null;
            gridDay.Children.Remove(labelNight);
            labelNight = null;

            gridDay.Children.Remove(textBoxTempMorning);
            textBoxTempMorning = null;
            gridDay.Children.Remove(textBoxTempMidday);
            textBoxTempMidday = null;
            gridDay.Children.Remove(textBoxTempNight);
            textBoxTempNight = null;

            gridDay.Children.Remove(comboBoxConditionMorning);
            comboBoxConditionMorning = null;
            gridDay.Children.Remove(comboBoxConditionMidday);
            comboBoxConditionMidday = null;
            gridDay.Children.Remove(comboBoxConditionNight);
            comboBoxConditionNight = null;
        }

        private void CreateDayPartControls(WSForecastDayPart wsforecastDayPart, int dayPartColumn)
        {
            // The creation order does not affect layout, because each helper sets its own row and
            // column.
            CreateDayPartLabel(dayPartColumn);
            CreateTemperatureTextBox(wsforecastDayPart, dayPartColumn);
            CreateConditionComboBox(wsforecastDayPart, dayPartColumn);
        }

        private void CreateConditionComboBox(WSForecastDayPart wsforecastDayPart, int dayPartColumn)
        {
            ComboBox comboBoxCondition = new ComboBox();
            comboBoxCondition.Margin = new Thickness(mComboBoxConditionMargin);
            comboBoxCondition.HorizontalAlignment = HorizontalAlignment.Center;
            comboBoxCondition.VerticalAlignment = VerticalAlignment.Center;
            comboBoxCondition.MaxWidth = ComboBoxConditionMaxWidth;
            comboBoxCondition.MinWidth = ComboBoxConditionMinWidth;
            comboBoxCondition.Tag = wsforecastDayPart;
            gridDay.Children.Add(comboBoxCondition);
            Grid.SetRow(comboBoxCondition, mRowCondition);
            Grid.SetColumn(comboBoxCondition, dayPartColumn);

            FillConditionComboBox(comboBoxCondition);
            // The handler is attached before the initial selection below, so that selection fires
            // it. The icon is drawn at once, and a null WeatherCondition is written back as Sunny.
            comboBoxCondition.SelectionChanged += new SelectionChangedEventHandler(comboBoxCondition_SelectionChanged);
            // read initial value
            WeatherConditionCode value = mDefaultWeatherCondition;
            if (wsforecastDayPart.WeatherCondition != null)
            {
                value = wsforecastDayPart.WeatherCondition.Value;
            }
            // Selects by position, so each enum value must equal its item's index. That holds when
            // the values run 0, 1, 2 and so on, and every one of them got a text in
            // FillConditionComboBox.
            comboBoxCondition.SelectedItem = comboBoxCondition.Items.GetItemAt((int)value);
        }

        private void comboBoxCondition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            ComboBoxItem comboBoxItem = comboBox.SelectedItem as ComboBoxItem;

            // The day part was stored in Tag when the list was created. This lets one handler
            // serve all three lists.
            WSForecastDayPart wsForecastDayPart = comboBox.Tag as WSForecastDayPart;

            if (comboBox != null && wsForecastDayPart != null)
            {
                // The column the list sits in tells SetWeatherIcon which image to update.
                int column = Grid.GetColumn(comboBox);
                SetWeatherIcon(column, (int)comboBoxItem.Tag);

                wsForecastDayPart.WeatherCondition = (WeatherConditionCode)comboBoxItem.Tag;
            }
        }

        private void SetWeatherIcon(int dayPartColumn, int value)
        {
            try
            {
                Image image = null;
                // A column outside 1 to 3 returns without drawing anything.
                switch(dayPartColumn)
                {
                    case mColMorning:
                        image = imageMorning; break;
                    case mColMidday:
                        image = imageMidday; break;
                    case mColNight:
                        image = imageNight; break;
                    default:
                        return;
                }

                // default name format is [_xy] where 'x' and 'y' are the two digits of the value
                // we therefore format our value a two digits, padding with '0'
                string sValue = value.ToString().PadLeft(2, '0');

                // Resource names are an underscore plus two digits. For example, value 7 pads to
                // "07" and loads "_07", while 12 stays "12" and loads "_12".
                System.Drawing.Bitmap bitmapIcon = Properties.Resources.ResourceManager.GetObject("_" + sValue) as System.Drawing.Bitmap;
                ImageSource imageSource = GUIHelper.ConvertToBitmapImage(bitmapIcon);
                                    
                image.Source = imageSource;
            }
            catch (Exception)
            {
                string.Format("Error occured while trying to set weather image!");
            }
        }
        private void CreateTemperatureTextBox(WSForecastDayPart wsforecastDayPart, int dayPartColumn)
        {
            TextBox textBoxTemp = new TextBox();
            // Seeds the text from the current temperature. The binding created below then keeps
            // the box and the day part's Temperature in step.
            textBoxTemp.Text = wsforecastDayPart.Temperature.ToString();
            textBoxTemp.Width = mTextBoxTemperatureWidth;
            textBoxTemp.Margin = new Thickness(mTextBoxTemperatureMargin);
            textBoxTemp.HorizontalAlignment = HorizontalAlignment.Center;
            textBoxTemp.VerticalAlignment = VerticalAlignment.Center;
            textBoxTemp.TextAlignment = TextAlignment.Right;
            gridDay.Children.Add(textBoxTemp);
            Grid.SetRow(textBoxTemp, mRowTemperature);
            Grid.SetColumn(textBoxTemp, dayPartColumn);

            Binding bindTemp = GUIHelper.CreateBinding(wsforecastDayPart, textBoxTemp, mPropertyNameTemperature, TextBox.TextProperty);
            // The rule is added to the Binding object that GUIHelper returns, after the binding
            // was made.
            bindTemp.ValidationRules.Add(new SignedIntegerOnly());
        }

        private void CreateDayPartLabel(int dayPartColumn)
        {
            // create label
            Label dayPart = new Label();
            // The literal cases equal mColMorning, mColMidday and mColNight. Any other column
            // gives a label with no text.
            switch (dayPartColumn)
            {
                case 1:
                    dayPart.Content = Properties.Resources.forecast_label_morning;
                    break;
                case 2:
                    dayPart.Content = Properties.Resources.forecast_label_midday;
                    break;
                case 3:
                    dayPart.Content = Properties.Resources.forecast_label_night;
                    break;
            }
            dayPart.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            dayPart.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            dayPart.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            dayPart.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            dayPart.Margin = new Thickness(mLabelDayPartMargin);
            gridDay.Children.Add(dayPart);
            Grid.SetColumn(dayPart, dayPartColumn);
            Grid.SetRow(dayPart, mRowDayPartText);
        }

        private void ClearConditionComboBoxes()
        {
            comboBoxConditionMorning.Items.Clear();
            comboBoxConditionMidday.Items.Clear();
            comboBoxConditionNight.Items.Clear();
        }

        private void FillConditionComboBox(ComboBox dayPartComboBox)
        {
            // get all defined values of WeatherConditionCode
            foreach (WeatherConditionCode condition in Enum.GetValues(typeof(WeatherConditionCode)))
            {
                string conditionText = null;
                // The display text is looked up in the Conditions resources by the enum member's
                // name. A member with no text gets no item, which shifts the indexes of the items
                // after it.
                conditionText = Conditions.ResourceManager.GetString(condition.ToString());
                if (!string.IsNullOrEmpty(conditionText))
                {
                    AddComboBoxItem(conditionText, (int)condition, dayPartComboBox);
                }
                else
                {
                    string.Format("There is no condition text available for '{0}' of enum {1}.", condition.ToString(), condition.GetType().ToString());
                }
            }
        }

        private void AddComboBoxItem(string conditionText, int conditionEnumValue, ComboBox comboBox)
        {
            ComboBoxItem item = new ComboBoxItem();
            item.Content = conditionText;
            // Tag holds the enum value as an int. The selection handler casts it back to
            // WeatherConditionCode for the day part and passes the number on as the icon number.
            item.Tag = conditionEnumValue;
            comboBox.Items.Add(item);
        }

    }
}
