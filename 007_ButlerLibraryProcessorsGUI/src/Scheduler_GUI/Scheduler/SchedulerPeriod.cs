/*
 * Serializable set of seven weekday flags for a scheduler period. Each property setter raises a
 * change notification under its own name, and the grid's day checkboxes bind to those names
 * two-way. SetDayActive and GetDayStatus map a DayOfWeek to its flag, and Clone gives a shallow
 * copy.
 */
using System;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    [Serializable()]
    public class SchedulerPeriod : SchedulerBase, System.ICloneable
    {
        private bool _mondayActive;
        private bool _tuesdayActive;
        private bool _wednesdayActive;
        private bool _thursdayActive;
        private bool _fridayActive;
        private bool _saturdayActive;
        private bool _sundayActive;

        /// <summary>
        /// All seven days start inactive.
        /// </summary>
        public SchedulerPeriod()
        {
        }

        /// <summary>
        /// Writes the fields directly, bypassing the setters, so no change notification is raised
        /// and bound checkboxes are not told of the reset.
        /// </summary>
        public void ResetPeriod()
        {
            _mondayActive = false;
            _tuesdayActive = false;
            _wednesdayActive = false;
            _thursdayActive = false;
            _fridayActive = false;
            _saturdayActive = false;
            _sundayActive = false;
        }

        /// <summary>
        /// SchedulerCategoryControl.xaml binds DataItem.Period.MondayActive and the other six by these
        /// exact names, so renaming a property breaks its column.
        /// </summary>
        public bool MondayActive {
            get {  return _mondayActive; }
            set { _mondayActive = value;
                OnPropertyChanged("MondayActive");
            }
        }
        public bool TuesdayActive
        {
            get { return _tuesdayActive; }
            set
            {
                _tuesdayActive = value;
                OnPropertyChanged("TuesdayActive");
            }
        }
        public bool WednesdayActive
        {
            get { return _wednesdayActive; }
            set
            {
                _wednesdayActive = value;
                OnPropertyChanged("WednesdayActive");
            }
        }
        public bool ThursdayActive
        {
            get { return _thursdayActive; }
            set
            {
                _thursdayActive = value;
                OnPropertyChanged("ThursdayActive");
            }
        }
        public bool FridayActive
        {
            get { return _fridayActive; }
            set
            {
                _fridayActive = value;
                OnPropertyChanged("FridayActive");
            }
        }
        public bool SaturdayActive
        {
            get { return _saturdayActive; }
            set
            {
                _saturdayActive = value;
                OnPropertyChanged("SaturdayActive");
            }
        }
        public bool SundayActive
        {
            get { return _sundayActive; }
            set { _sundayActive = value;
            OnPropertyChanged("SundayActive");
            }
        }

        /// <summary>
        /// Sets the Active flag of a specified day
        /// </summary>
        public void SetDayActive(System.DayOfWeek day, bool active)
        {
            // Goes through the setters, so a notification is raised; for example,
            // SetDayActive(Wednesday, true) sets WednesdayActive and raises "WednesdayActive". A
            // value outside the seven named days matches no case and changes nothing.
            switch (day)
            {
                case System.DayOfWeek.Monday:
                    MondayActive = active;
                    break;
                case System.DayOfWeek.Tuesday:
                    TuesdayActive = active;
                    break;
                case System.DayOfWeek.Wednesday:
                    WednesdayActive = active;
                    break;
                case System.DayOfWeek.Thursday:
                    ThursdayActive = active;
                    break;
                case System.DayOfWeek.Friday:
                    FridayActive = active;
                    break;
                case System.DayOfWeek.Saturday:
                    SaturdayActive = active;
                    break;
                case System.DayOfWeek.Sunday:
                    SundayActive = active;
                    break;
            }
        }

        public bool GetDayStatus(System.DayOfWeek day)
        {
            // Reads the backing fields directly; the result is the same as reading the properties.
            switch (day)
            {
                case System.DayOfWeek.Monday:
                    return _mondayActive;
                case System.DayOfWeek.Tuesday:
                    return _tuesdayActive;
                case System.DayOfWeek.Wednesday:
                    return _wednesdayActive;
                case System.DayOfWeek.Thursday:
                    return _thursdayActive;
                case System.DayOfWeek.Friday:
                    return _fridayActive;
                case System.DayOfWeek.Saturday:
                    return _saturdayActive;
                case System.DayOfWeek.Sunday:
                    return _sundayActive;
            }
	        // Reached only for a value outside the seven named days, such as (DayOfWeek)7, which
	        // is reported as inactive.
	        return false;
        }

		public Object Clone() {
			// MemberwiseClone copies the seven flags by value, but any reference-type fields,
			// including those in the base class, end up shared between the original and the copy.
			SchedulerPeriod newPeriod = (SchedulerPeriod)this.MemberwiseClone();
			return newPeriod;
		}
    }
}
