namespace Welrelia.Core.Common
{
    public class AsyncCommand
    {
        // Event called when the execution is complete
        public event DoneDelegate DoneEvent;
        public delegate void DoneDelegate();

        // Raises the DoneEvent
        protected void OnDone()
        {
            if (DoneEvent != null)
            {
                DoneEvent();
            }
        }
    }
}
