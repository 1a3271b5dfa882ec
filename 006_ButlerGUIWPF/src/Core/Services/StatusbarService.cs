/*
 * Asks the status bar to show the current state again (after a name or address changed).
 */
using System;

namespace Butler.GUI.Core.Services
{
    public static class StatusbarService
    {
        public static event EventHandler StatusbarUpdate;

        public static void UpdateStatusbar()
        {
            EventHandler handler = StatusbarUpdate;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }
}
