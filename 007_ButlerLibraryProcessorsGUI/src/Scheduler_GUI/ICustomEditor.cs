/*
 * Defines an editor contract that pairs a change event with a public method that raises it.
 */
using System;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    public interface ICustomEditor
    {
        event EventHandler ContentValueChanged;
        /// <summary>
        /// Events can only be invoked inside their declaring class, so this method lets outside
        /// callers fire it.
        /// </summary>
        void RaiseContentValueChanged(EventArgs e);
    }
}
