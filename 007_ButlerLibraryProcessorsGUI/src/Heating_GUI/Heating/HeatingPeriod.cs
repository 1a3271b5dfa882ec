/*
 * Serializable heating period that records, with one flag per weekday, on which days it applies.
 * Each setter stores the flag and raises a change notification through HeatingBase, so bound views
 * stay in step. All flags start false, so a new period applies on no day until one is set.
 */
using System;
using System.Xml.Serialization;

namespace Butler.Library.Processors.GUI.Heating_GUI.Heating
{
    /// <summary>
    /// Pattern to hold heating periods.
    /// </summary>
    [Serializable()]
    public class HeatingPeriod : HeatingBase
    {
        /// <summary>
        /// Backing fields for the seven day flags; Monday through Sunday each have their own field
        /// and property rather than a shared collection.
        /// </summary>
        private bool _mondayActive;
        private bool _tuesdayActive;
        private bool _wednesdayActive;
        private bool _thursdayActive;
        private bool _fridayActive;
        private bool _saturdayActive;
        private bool _sundayActive;

        /// <summary>
        /// Constructor.
        /// </summary>
        public HeatingPeriod() : base() { }

        /// <summary>
        /// Indicates if this period is active on Monday.
        /// </summary>
        public bool MondayActive
        {
            get
            {
                return _mondayActive;
            }
            set
            {
                // Assign before notifying, so listeners read the new value.
                _mondayActive = value;
                // Notification names must equal the property names exactly; a mismatch would leave
                // bindings showing stale values.
                OnPropertyChanged("MondayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Tuesday.
        /// </summary>
        public bool TuesdayActive
        {
            get
            {
                return _tuesdayActive;
            }
            set
            {
                _tuesdayActive = value;
                OnPropertyChanged("TuesdayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Wednesday.
        /// </summary>
        public bool WednesdayActive
        {
            get
            {
                return _wednesdayActive;
            }
            set
            {
                // Setting a flag to its current value still raises the notification, because the
                // setter does not compare old and new values.
                _wednesdayActive = value;
                OnPropertyChanged("WednesdayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Thursday.
        /// </summary>
        public bool ThursdayActive
        {
            get
            {
                return _thursdayActive;
            }
            set
            {
                _thursdayActive = value;
                OnPropertyChanged("ThursdayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Friday.
        /// </summary>
        public bool FridayActive
        {
            get
            {
                return _fridayActive;
            }
            set
            {
                _fridayActive = value;
                OnPropertyChanged("FridayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Saturday.
        /// </summary>
        public bool SaturdayActive
        {
            get
            {
                return _saturdayActive;
            }
            set
            {
                _saturdayActive = value;
                OnPropertyChanged("SaturdayActive");
            }
        }

        /// <summary>
        /// Indicates if this period is active on Sunday.
        /// </summary>
        public bool SundayActive
        {
            get
            {
                return _sundayActive;
            }
            set
            {
                // Days are independent: setting one flag never changes another.
                _sundayActive = value;
                OnPropertyChanged("SundayActive");
            }
        }

    }
}
