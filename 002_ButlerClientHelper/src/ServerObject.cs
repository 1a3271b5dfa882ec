/*
 * Represents one discovered Butler server. The constructor connects to its config service, its
 * main IServer service and a duplex callback service, and registers this object as the client that
 * receives callbacks. Incoming callbacks are forwarded to whatever IDualHttpClient was set with
 * SetCallback, so ServerManager can decide which server's notifications reach the application.
 * MasterModeChanged also raises ChangedToMaster before forwarding. Dispose deregisters the client
 * and closes or aborts all three channel factories.
 */
using System;
using System.Collections.Generic;
using Butler.WSContracts.Service;
using System.ServiceModel;
using System.Net;
using Butler.Core.Config;
using Butler.WSContracts.Communication;
using Butler.Core.Broadcast;
using Butler.Core.Binding;
using Butler.Core.ErrorHandling;
using Butler.Core.Localisation;
using Butler.WSContracts.Processor;
using Butler.WSContracts;

namespace Butler.ClientHelper
{
    public class ServerObject : IDualHttpClient
    {
        private event ServerFoundHandler ChangedToMasterEvent;

        /// <summary>
        /// Client id used in the callback URL path and for RegisterClient and DeregisterClient.
        /// </summary>
        private string mID = null;
        private IDualHttpClient mCallback = null;

        private ChannelFactory<IServer> mButlerServerChannelFactory = null;
        private ChannelFactory<IConfigService> mConfigServiceChannelFactory = null;
        private DuplexChannelFactory<IDualHttpServer> mCallbackDuplexChannelFactory = null;
        
        public ServerObject(string mid, int port, IPAddress serverip, IPAddress clientip)
        {
            this.mID = mid;   
            this.Port = port;
            this.ServerIP = serverip;
            this.ClientIP = clientip;
            // Connect catches its own failures and only logs them, so a constructed object may
            // have a null ConfigService or Service; callers only see that on first use.
            this.Connect();
        }

        public string ServiceURL { get; private set; }
        public IPAddress ServerIP { get; private set; }
        public string ClientURL { get; private set; }
        public IPAddress ClientIP { get; private set; }
        public string ClientID { get; private set; }
        public int Port { get; private set; }

        public IServer Service { get; private set; }
        public IConfigService ConfigService { get; private set; }
        public IDualHttpServer CallbackService { get; private set; }
   
        public void SetCallback(IDualHttpClient cb)
        {
            this.mCallback = cb;
        }
      
        public void Dispose()
        {
            this.Disconnect();
        }

        public event ServerFoundHandler ChangedToMaster
        {
            add { this.ChangedToMasterEvent += value; }
            remove { this.ChangedToMasterEvent -= value; }
        }

        private bool Connect()
        {
            try
            {
                // Calc server url
                this.ServiceURL = "http://" + this.ServerIP.ToString() 
                    + ":" + this.Port.ToString();

                // Get config service
                mConfigServiceChannelFactory = new ChannelFactory<IConfigService>(this.GetNewStreamedBinding(),
                    new EndpointAddress(this.ServiceURL + ConfigData.ConfigURL));
                mConfigServiceChannelFactory.Open();
                this.ConfigService = mConfigServiceChannelFactory.CreateChannel();

                // Get main service
                mButlerServerChannelFactory = new ChannelFactory<IServer>(this.GetNewBasicBinding(),
                    new EndpointAddress(this.ServiceURL + ConfigData.MainURL));
                mButlerServerChannelFactory.Open();
                this.Service = mButlerServerChannelFactory.CreateChannel();

                // Get all ips
                List<IPAddress> ips = new List<IPAddress>();
                // An explicit ClientIP restricts the callback to that address; otherwise every
                // local IP is tried, falling back to loopback when none is found.
                if (this.ClientIP != null)
                {
                    ips.Add(this.ClientIP);
                }
                else
                {
                    ips = BroadcastManager.GetLocalIPs();
                }

                if (ips.Count == 0)
                {
                    ips.Add(IPAddress.Parse("127.0.0.1"));
                }

                // Get callback service  
                WSDualHttpBinding bindcb = this.GetNewDualBinding();
                
                bool registered = false;
                Exception lastError = null;
                foreach (IPAddress ip in ips)
                {
                    this.ClientURL = "http://" + ip.ToString() 
                        + ":6666/" + this.mID;
                    bindcb.ClientBaseAddress = new Uri(this.ClientURL);
                    mCallbackDuplexChannelFactory = new DuplexChannelFactory<IDualHttpServer>(this, bindcb);

                    mCallbackDuplexChannelFactory.Open();
                    this.CallbackService = mCallbackDuplexChannelFactory.CreateChannel(
                         new EndpointAddress(this.ServiceURL + Butler.Core.Config.ConfigData.CallbackURL));

                    try
                    {
                        this.ClientID = this.CallbackService.RegisterClient(this.mID,
                            Language.Active);

                        // if no error then stop
                        registered = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        lastError = ex;
                        // Abort, not Close, drops the failed factory immediately before the next
                        // address is tried.
                        mCallbackDuplexChannelFactory.Abort();
                    }
                }

                if (!registered)
                {
                    // Caught by the outer handler below, so it ends up logged and Connect returns
                    // false; the inner exception keeps the last registration error.
                    throw new InvalidOperationException("Client registration failed on all addresses", lastError);
                }



                // ok everything worked
                return true;              
            }
            catch (Exception ex)
            {
                LogHandler.Instance.LogException("Connect to config service failure", ex);
            }

            return false;            
        }

        /// <summary>
        /// Each step is guarded separately so one failing channel does not keep the others open;
        /// nulling the properties makes a second Dispose a no-op.
        /// </summary>
        private void Disconnect()
        {
            if (CallbackService != null)
            {                
                try
                {
                    CallbackService.DeregisterClient(mID);
                }
                catch (Exception ex)
                {
                    LogHandler.Instance.LogException("Callback Service abort", ex);
                }
                finally
                {
                    // Aborted even after a successful deregistration, so the callback factory is
                    // shut down without waiting for a graceful close.
                    mCallbackDuplexChannelFactory.Abort();
                }

                CallbackService = null;
            }

            if (Service != null)
            {                
                try
                {
                    mButlerServerChannelFactory.Close();
                }
                catch (Exception ex)
                {
                    LogHandler.Instance.LogException("Main Service Close", ex);
                }

                Service = null;
            }

            if (ConfigService != null)
            {
                try
                {
                    mConfigServiceChannelFactory.Close();
                }
                catch (Exception ex)
                {
                    LogHandler.Instance.LogException("Config Service Close", ex);
                }

                ConfigService = null;
            }
        }

        /// <summary>
        /// Callback binding with short open and close timeouts, a 15 s send timeout, and a 6 hour
        /// receive and reliable-session inactivity timeout so the session survives long idle
        /// periods between notifications.
        /// </summary>
        private WSDualHttpBinding GetNewDualBinding()
        {
            WSDualHttpBinding bindcb = new WSDualHttpBinding();
            bindcb.SendTimeout = new TimeSpan(0, 0, 15);
            bindcb.CloseTimeout = new TimeSpan(0, 0, 3);
            bindcb.OpenTimeout = new TimeSpan(0, 0, 3);
            bindcb.BypassProxyOnLocal = true;
            bindcb.TransactionFlow = false;
            bindcb.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;

            bindcb.ReliableSession.InactivityTimeout = bindcb.ReceiveTimeout = new TimeSpan(6, 0, 0); // 6 hours

            bindcb.Security.Mode = WSDualHttpSecurityMode.None;
            bindcb.Security.Message.NegotiateServiceCredential = true;
            bindcb.Security.Message.ClientCredentialType = MessageCredentialType.None;

            return bindcb;
        }

        /// <summary>
        /// Starts from the shared basic binding and sets open to 8 s and close to 2 s while
        /// allowing 5 minutes per send on the main service.
        /// </summary>
        private BasicHttpBinding GetNewBasicBinding()
        {
            BasicHttpBinding bind = Binding.BuildBasicHttpBinding();
            bind.CloseTimeout = new TimeSpan(0, 0, 2);
            bind.OpenTimeout = new TimeSpan(0, 0, 8);
            bind.SendTimeout = new TimeSpan(0, 5, 0);

            bind.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            bind.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            return bind;
        }

        /// <summary>
        /// Used for the config service: the basic settings plus streamed transfer, a much larger
        /// received-message limit and the default web proxy.
        /// </summary>
        private BasicHttpBinding GetNewStreamedBinding()
        {
            BasicHttpBinding bind = this.GetNewBasicBinding();
            bind.TransferMode = TransferMode.Streamed;
            bind.MaxReceivedMessageSize = 10067108864L;
            bind.UseDefaultWebProxy = true;
            return bind;
        }

        #region IDualHttpClient implementation

        /// <summary>
        /// Callbacks from the server are dropped when no callback is set; ServerManager gives one
        /// only to its ActiveServer.
        /// </summary>
        public void PortsChanged(List<WSPort> ports, List<object> values)
        {
            if (this.mCallback != null)
                this.mCallback.PortsChanged(ports, values);
        }

        public void ParametersChanged(List<WSParam> parameters, List<object> values)
        {
            if (this.mCallback != null)
                this.mCallback.ParametersChanged(parameters, values);
        }

        public void ProcessorChanged(WSIdentifier procID)
        {
            if (this.mCallback != null)
                this.mCallback.ProcessorChanged(procID);
        }

        public void Error(string message)
        {
            if (this.mCallback != null)
                this.mCallback.Error(message);
        }

        public void Message(string message1)
        {
            if (this.mCallback != null)
                this.mCallback.Message(message1);
        }

        /// <summary>
        /// Order matters: the ChangedToMaster handler in ServerManager sets this object's callback,
        /// so the check below then forwards MasterModeChanged to the application through the newly
        /// active server.
        /// </summary>
        public void MasterModeChanged()
        {
            if (this.ChangedToMasterEvent != null)
            {
                this.ChangedToMasterEvent(this);
            }

            if (this.mCallback != null)
                this.mCallback.MasterModeChanged();
        }

        #endregion
    }

    /// <summary>
    /// Signature shared by ServerManager.OnServerFound and ServerObject.ChangedToMaster; the
    /// argument is the server concerned.
    /// </summary>
    public delegate void ServerFoundHandler(ServerObject server);

}
