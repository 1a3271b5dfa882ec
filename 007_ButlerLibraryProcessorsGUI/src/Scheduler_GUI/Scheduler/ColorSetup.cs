/*
 * Serializable pair of a colour string and a float value, with no behaviour beyond storing them.
 * The [Serializable] mark lets .NET runtime serialization carry both private fields. The
 * parameterless constructor starts with an empty colour and a value of -100, and both properties
 * can be replaced freely afterwards.
 */
using System;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    /// <summary>
    /// <para>This class represent color and value that are used in <see
    /// cref="Sch.Scheduler.SchedulerInterval"/></para>
    /// <para>and <see cref="Sch.Scheduler.SchedulerControl"/>
    /// </para>
    /// </summary>
    [Serializable]
    public class ColorSetup
    {
        private string _color;
        private float _value;

        /// <summary>
        /// <para>Constructor</para>
        /// </summary>
        public ColorSetup()
        {
            _color = "";
            _value = -100;
        }

        /// <summary>
        /// <para>Constructor</para>
        /// </summary>
        /// <param name="color"><see cref="String"/></param>
        /// <param name="value"><see cref="Single"/></param>
        public ColorSetup(string color, float value)
        {
            // Both arguments are stored as given, with no checking, so a null or empty colour is
            // kept unchanged.
            _color = color;
            _value = value;
        }

        /// <summary>
        /// <para>Returns or sets the color which is used in
        /// <see cref="Sch.Scheduler.SchedulerInterval"/></para>
        /// <para>and <see cref="Sch.Scheduler.SchedulerControl"/>
        /// </para>
        /// </summary>
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// <para>Returns or sets the value which is used in
        /// <see cref="Sch.Scheduler.SchedulerInterval"/></para>
        /// <para>and <see cref="Sch.Scheduler.SchedulerControl"/>
        /// </para>
        /// </summary>
        public float Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
