/*
 * A time interval with a start, an end and an attached cloneable value; it raises property-change
 * notifications on edits, serializes its times to XML as text and can be deep-copied.
 */
using System;
using System.Xml.Serialization;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    [Serializable]
    public class SchedulerInterval : SchedulerBase, ICloneable
    {
        public SchedulerInterval()
        {
            _start = new TimeSpan();
            _end = new TimeSpan();
            _value = null;
            _ignoreValue = false;
        }
        public SchedulerInterval(TimeSpan start, TimeSpan end, Object value)
        {
            _start = start;
            _end   = end;
            // A non-null value that does not implement ICloneable throws InvalidCastException
            // here.
            _value = (ICloneable)value;
            _ignoreValue = false;
        }

        #region private Vars
        private TimeSpan _start;
        private TimeSpan _end;
        private ICloneable _value;
        private Boolean _ignoreValue;
        #endregion
        #region public properties

        
        [XmlIgnore]
        public TimeSpan Start
        {
            get { return _start; }
            set
            {
                _start = value;
                OnPropertyChanged("Start");
            }
        }

        [XmlElement("Start")]
        public string XmlStart
        {
            // XmlSerializer writes the TimeSpan through this text property; for example, 1 h 30
            // min becomes "01:30:00", and TimeSpan.Parse reads it back. Setting it bypasses the
            // Start setter, so no change notification is raised.
            get { return _start.ToString(); }
            set { _start = TimeSpan.Parse(value); }
        }

        [XmlIgnore]
        public TimeSpan End
        {
            get { return _end; }
            set
            {
                _end = value;
                OnPropertyChanged("End");
            }
        }

        [XmlElement("End")]
        public string XmlEnd
        {
            get { return _end.ToString(); }
            set { _end = TimeSpan.Parse(value); }
        }

        /// <summary>
        /// Value and IgnoreValue are left out of the XML, so a deserialized interval has a null
        /// Value and IgnoreValue set to false.
        /// </summary>
        [XmlIgnore]
        public ICloneable Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        [XmlIgnore]
        public Boolean IgnoreValue
        {
            get { return _ignoreValue; }
            set
            {
                _ignoreValue = value;
                OnPropertyChanged("IgnoreValue");
            }
        }
        #endregion
        #region Cloneable
        public object Clone()
        {
            // MemberwiseClone copies every field, so Value would still be shared; the next step
            // replaces it with the value's own Clone, going through the Value setter.
            SchedulerInterval _interval = (SchedulerInterval)this.MemberwiseClone();

            if(this.Value!=null)
                _interval.Value = (ICloneable)this.Value.Clone(); ;

            return _interval;
        }
        #endregion
    }

}
