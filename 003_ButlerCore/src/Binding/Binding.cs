using System;
using System.ServiceModel;

namespace Butler.Core.Binding
{
    /// <summary>
    /// Builds the bindings the butler server and its clients share
    /// </summary>
    public static class Binding
    {
        /// <summary>
        /// Plain http binding without security and with large quotas
        /// </summary>
        public static BasicHttpBinding BuildBasicHttpBinding()
        {
            BasicHttpBinding bind = new BasicHttpBinding(BasicHttpSecurityMode.None);
            bind.MaxReceivedMessageSize = int.MaxValue;
            bind.MaxBufferSize = int.MaxValue;
            bind.ReaderQuotas.MaxArrayLength = int.MaxValue;
            bind.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            bind.ReaderQuotas.MaxDepth = 64;
            bind.ReceiveTimeout = new TimeSpan(0, 10, 0);
            return bind;
        }
    }
}
