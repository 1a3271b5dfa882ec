/*
 * Gives scheduler types a PropertyChanged event, raised through OnPropertyChanged, and keeps its
 * subscribers out of binary serialization.
 */
using System;
using System.ComponentModel;


namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    /// <summary>
    /// Base class providing property change notification for the scheduler
    /// </summary>
    [Serializable]
    public class SchedulerBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Listeners are not serialized with the object, so after deserialization this field is
        /// null until new handlers attach.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// Property changed handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChangedEvent != null)
            {
                PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
