/*
 * Serializable pair of a mode name and a float value, with plain properties that raise no change
 * notification.
 */
using System;


namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    [Serializable()]
    public class HeatingMode  
    {
        private string     _name;
        private float   _value;

        /// <summary>
        /// Leaves Name null and Value 0.
        /// </summary>
        public HeatingMode()
        {
        }

        public HeatingMode(string name, float value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public float Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
