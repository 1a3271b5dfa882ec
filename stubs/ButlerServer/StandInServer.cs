// Plain stand-in for the butler server (the home-automation host that runs the building's devices and
// processors; not in this repository). Serves IConfigService (streamed BasicHttp) and IServer (BasicHttp)
// on 127.0.0.1 at ConfigData's port and paths, an ICounterWS page service for the first processors, and answers
// the BroadcastManager search on loopback. No callback channel (WSDualHttp).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Butler.Core.Broadcast;
using Butler.Core.Config;
using Butler.Library.WSContracts.Counter;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Processor;
using Butler.WSContracts.Service;

namespace ButlerServer
{
    public class StandInServer : IDisposable
    {
        private List<ServiceHost> mHosts = new List<ServiceHost>();
        private UdpClient mDiscovery;
        private Thread mDiscoveryThread;

        /// <summary>
        /// processors: how many processors the server holds, each with ports In and Out and a parameter;
        /// the first pages of them are counters with a page service (ICounterWS)
        /// </summary>
        public StandInServer(string project, bool? master, int processors, int pages, string dataDir)
        {
            this.BaseURL = "http://127.0.0.1:" + ConfigData.WebServicePort;
            this.Config = new ConfigService(project, master, dataDir);
            this.Main = new MainService();

            for (int i = 1; i <= processors; i++)
            {
                WSProcessor proc = new WSProcessor((i <= pages ? "Counter" : "Processor") + i);
                proc.Ports.Add(new WSPort("In") { Direction = PortDirection.InPort, IsIOPort = true });
                proc.Ports.Add(new WSPort("Out") { Direction = PortDirection.OutPort, IsIOPort = true });
                proc.Parameters.Add(new WSParam("TrueCount"));
                this.Main.Add(proc);
                if (i > pages)
                    continue;

                WSUseCase uc = new WSUseCase();
                uc.Available = true;
                uc.BaseURL = this.BaseURL + ConfigData.MainURL;
                uc.ProcURL = "/" + proc.Identifier.HumanUniqueIdPart;
                uc.GUIUseCase.Add(WSUseCase.Usecase.Configuration);
                proc.UseCase.Add(uc);
                this.Counters.Add(new CounterService());
            }
        }

        public string BaseURL { get; private set; }
        public ConfigService Config { get; private set; }
        public MainService Main { get; private set; }
        public List<CounterService> Counters = new List<CounterService>();

        public void Start()
        {
            // Mono's listener loops each hold a pool thread: without spare ones every host waits for the pool to grow
            int worker, io;
            ThreadPool.GetMinThreads(out worker, out io);
            ThreadPool.SetMinThreads(Math.Max(worker, 32), Math.Max(io, 32));

            BasicHttpBinding streamed = Butler.Core.Binding.Binding.BuildBasicHttpBinding();
            streamed.TransferMode = TransferMode.Streamed;
            streamed.MaxReceivedMessageSize = long.MaxValue;
            this.Open(this.Config, typeof(IConfigService), streamed, ConfigData.ConfigURL);
            this.Open(this.Main, typeof(IServer), Butler.Core.Binding.Binding.BuildBasicHttpBinding(), ConfigData.MainURL);

            List<WSProcessor> procs = this.Main.Processors(this.Main.ProcessorIds(0, this.Main.NProcessors()));
            for (int i = 0; i < this.Counters.Count; i++)
            {
                WSUseCase uc = procs[i].UseCase[0];
                this.Open(this.Counters[i], typeof(ICounterWS), Butler.Core.Binding.Binding.BuildBasicHttpBinding(),
                    ConfigData.MainURL + uc.ProcURL);
            }

            this.mDiscovery = new UdpClient(new IPEndPoint(IPAddress.Loopback, ConfigData.WebServicePort));
            this.mDiscoveryThread = new Thread(this.AnswerSearch);
            this.mDiscoveryThread.IsBackground = true;
            this.mDiscoveryThread.Start();
        }

        public void Dispose()
        {
            if (this.mDiscovery != null)
            {
                this.mDiscovery.Close();
                this.mDiscovery = null;
            }
            foreach (ServiceHost host in this.mHosts)
            {
                try
                {
                    host.Close(TimeSpan.FromSeconds(2));
                }
                catch
                {
                    host.Abort();
                }
            }
            this.mHosts.Clear();
        }

        private void Open(object service, Type contract, BasicHttpBinding binding, string path)
        {
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, this.BaseURL + path);
            host.Open();
            this.mHosts.Add(host);
        }

        private void AnswerSearch()
        {
            UdpClient udp = this.mDiscovery;
            byte[] answer = Encoding.ASCII.GetBytes(BroadcastManager.Answer);
            try
            {
                while (true)
                {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = udp.Receive(ref remote);
                    if (Encoding.ASCII.GetString(data) == BroadcastManager.Request)
                        udp.Send(answer, answer.Length, remote);
                }
            }
            catch (SocketException)
            {
                // closed
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
