/*
 * Status reports of the configurator's helpers and views (e.g. a device that could not be added):
 * the kind of report, a short error text and a longer status text.
 */
using System;

namespace Butler.Configurator.Events
{
    public delegate void StatusEventHandler(object sender, StatusEventArgs e);

    public enum StatusType
    {
        Error,
    }

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(StatusType statusType, string errorText, string statusText)
        {
            this.StatusType = statusType;
            this.ErrorText = errorText;
            this.StatusText = statusText;
        }

        public StatusType StatusType { get; private set; }

        public string ErrorText { get; private set; }

        public string StatusText { get; private set; }
    }
}
