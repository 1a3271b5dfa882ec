/*
 * Serializable scheduler value for a target temperature. Value raises change notification.
 * ToString shows either the number with a degree-Celsius suffix or, when display of heating modes
 * is enabled, the name of the first configured heating mode with exactly that value. Both Clone
 * methods return a shallow member-wise copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Butler.Library.Processors.GUI.Heating_GUI;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    /// <summary>
    /// Pattern to hold heating modes.
    /// </summary>
    [Serializable()]
    public class Temperature : SchedulerBase, ICloneable
    {
        private float _value;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Temperature() : base()
        {
            _value = 0.0f;
        }

        /// <summary>
        /// Overloaded Constructor.
        /// </summary>
        /// <param name="value">value of heating mode</param>
        public Temperature(float value)
        {
            _value = value;
        }

        /// <summary>
        /// Value of heating mode.
        /// </summary>
        public float Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                // The name must match the property for bound views to refresh.
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// ToString Method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Formatted with the current culture, so 21.5 appears as "21,5 °C" under a German
            // culture.
            string ret = Value.ToString() + " °C";

            if (SchedulerDefaultSetup.DisplayHeatingModes && SchedulerDefaultSetup.Instance.HeatingModes != null)
            {
                // Comparison uses exact float equality: a mode of 21.5 matches only a Value of
                // exactly 21.5; otherwise the numeric text is kept.
                IEnumerable<string> items = from HeatingMode val in SchedulerDefaultSetup.Instance.HeatingModes
                                            where val.Value == this.Value select val.Name;
                // A matching mode with an empty or null name falls back to the numeric text.
                if (items.Count() > 0 && !String.IsNullOrEmpty(items.FirstOrDefault()))
                {
                    ret = items.FirstOrDefault();
                }
            }
            return ret;
        }

        #region ICloneable Member

        public object Clone()
        {
            Temperature temp = (Temperature)this.MemberwiseClone();
            return temp;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
