using System;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Work run in the thread pool by RunGuiMethodInThreadPoolCommand; its result goes to the finished handler.
    /// </summary>
    public delegate object CallbackExecutionDelegate(object o);

    public delegate void CallbackFinishedEventHandler(object sender, WaitCallbackFinishedEventArgs e);

    public class WaitCallbackFinishedEventArgs : EventArgs
    {
        private readonly object mResult;

        public WaitCallbackFinishedEventArgs(object result)
        {
            mResult = result;
        }

        public object Result
        {
            get { return mResult; }
        }
    }
}
