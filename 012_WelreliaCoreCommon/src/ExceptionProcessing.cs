/*
 * Application-wide exception channel: code that catches an exception it cannot handle itself
 * raises it here: it is added to ExceptionProcessingSource (message and text), and every
 * subscriber of ExceptionRaised receives it with its sender.
 */
using System;
using Welrelia.Core.Common.MessageExplorerBase.Sources;

namespace Welrelia.Core.Common
{
    public static class ExceptionProcessing
    {
        public static event EventHandler<ExceptionEventArgs> ExceptionRaised;

        public static void RaiseExceptionEvent(object sender, Exception ex)
        {
            ExceptionProcessingSource.SingletonInstance.Add(ex.Message, ex.ToString());
            EventHandler<ExceptionEventArgs> handler = ExceptionRaised;
            if (handler != null)
            {
                handler(sender, new ExceptionEventArgs(ex));
            }
        }
    }
}
