/*
 * Serializable heating interval holding a start time, an end time and a temperature. Each setter
 * stores the value and then passes the property's own name to OnPropertyChanged.
 */
using System;

namespace Butler.Library.Processors.GUI.Heating_GUI.Heating
{
    [Serializable()]
    public class HeatingInterval : HeatingBase
    {   
        private TimeSpan      _start;
        private TimeSpan      _end;
        private float        _temp;

        public HeatingInterval()
        {
            // The parameterless form gives a zero-length interval from 00:00 to 00:00 at 0.0
            // degrees.
            _start = new TimeSpan();
            _end   = new TimeSpan();
            _temp = 0.0F;
        }

        public HeatingInterval(TimeSpan start, TimeSpan end, float temp)
        {
            // Nothing checks that start comes before end, or that the temperature is in any range.
            _start = start;
            _end = end;
            _temp = temp;
        }

        public TimeSpan Start
        {
            get { return _start; }
            set
            {
                _start = value;
                // This string must stay equal to the property name, or the two drift out of step.
                OnPropertyChanged("Start");
            }
        }
        public TimeSpan End 
        {
            get { return _end; }
            set { _end = value;
            OnPropertyChanged("End");
            }
        }
        public float Temperature 
        {
            get { return _temp; }
            set { _temp = value;
            OnPropertyChanged("Temperature");
            }
        }
    }
}
