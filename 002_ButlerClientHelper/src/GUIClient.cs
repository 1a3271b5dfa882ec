/*
 * Opens WCF channels to a Butler service endpoint and, when asked, to the main IServer endpoint,
 * and packs them into a ConnectClientInfo. GUIClient.Connect builds both channel factories from
 * one binding. When the server channel is requested, it also looks up the caller's own processor
 * by UUID and closes everything if that lookup fails; Disconnect closes what Connect opened.
 * ConnectClientInfo then pages through the server's port and processor lists in batches of up to
 * 128, fetching identifiers first and the objects for those identifiers second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Butler.WSContracts.Service;
using System.ServiceModel;
using Butler.WSContracts.Processor;
using Butler.WSContracts.Communication;
using Butler.WSContracts;
using Butler.Core.Binding;

namespace Butler.ClientHelper
{
    // Helper for Client Connection Builder
    public class ConnectClientInfo<T>
    {
        // info evt need to know
        public T ProcClient;
        /// <summary>
        /// Only set by Connect when requireIServer is true; AllPorts and AllProcessors dereference
        /// it, so they need that mode.
        /// </summary>
        public IServer ButlerServer;
        public WSProcessor MyProcessor;

        public ConnectClientInfo()
        {
            ProcClient = default(T);
            ButlerServer = null;
            MyProcessor = null;
        }

        public ChannelFactory<T> ChannelFactory { get; set; }

        /// <summary>
        /// Kept so Disconnect can close the server channel; stays null when no IServer channel was
        /// opened.
        /// </summary>
        internal ChannelFactory<IServer> ServerChannelFactory { get; set; }

        public List<WSPort> AllPorts()
        {
            return All(this.ButlerServer.NPorts(), (n, m) => this.ButlerServer.PortIds(n, m), (l) => this.ButlerServer.Ports(l));
        }

        public List<WSProcessor> AllProcessors()
        {
            return this.All(this.ButlerServer.NProcessors(), (n, m) => this.ButlerServer.ProcessorIds(n, m), (l) => this.ButlerServer.Processors(l));
        }

        /// <summary>
        /// Walks from 0 to max in steps of 128, so for max 300 the batches are (0,128), (128,128),
        /// (256,44). getid receives the batch start and batch size, getobj resolves those ids, and
        /// results are appended in batch order. A max of zero or less returns an empty list.
        /// </summary>
        private List<SERVERT> All<SERVERT>(int max,
            Func<int, int, List<WSIdentifier>> getid,
            Func<List<WSIdentifier>, List<SERVERT>> getobj)
        {
            List<SERVERT> ret = new List<SERVERT>();

            int anzahl = 128;

            for (int i = 0; i < max; )
            {
                int j = max - i;
                if (j > anzahl)
                    j = anzahl;

                List<WSIdentifier> ids = getid(i, j);
                List<SERVERT> es = getobj(ids);

                ret.AddRange(es);
                i += anzahl;
            }

            return ret;
        }
    }

    // Generic Client to connect to butler
    public class GUIClient
    {
        public static ConnectClientInfo<T> Connect<T>(string procUUIDId, string serverurl, string myURL, bool requireIServer)
        {
            ConnectClientInfo<T> ret = new ConnectClientInfo<T>();

            // Setup connection
            BasicHttpBinding bind = Binding.BuildBasicHttpBinding();
            EndpointAddress ep = new EndpointAddress(serverurl + myURL);
            ret.ChannelFactory = new ChannelFactory<T>(bind, ep);
            ret.ChannelFactory.Open();
            ret.ProcClient = ret.ChannelFactory.CreateChannel();

            if (requireIServer)
            {
                ep = new EndpointAddress(serverurl);
                var iserverFactory = new ChannelFactory<IServer>(bind, ep);
                iserverFactory.Open();
                ret.ServerChannelFactory = iserverFactory;

                ret.ButlerServer = iserverFactory.CreateChannel();

                if (ret.ButlerServer != null)
                {
                    List<WSIdentifier> ids = new List<WSIdentifier>();
                    ids.Add(new WSIdentifier("") { UUID = procUUIDId });

                    // The lookup list holds a single identifier with only the UUID set, and the
                    // result is filtered again by UUID, so a server returning other processors
                    // still yields null here.
                    ret.MyProcessor = ret.ButlerServer.Processors(ids).FirstOrDefault(p => p.Identifier.UUID.Equals(procUUIDId));

                    if (ret.MyProcessor == null)
                    {
                        iserverFactory.Close();
                        ret.ChannelFactory.Close();
                        throw new NullReferenceException("Could not get processor for client");
                    }
                }
            }


            return ret;
        }

        /// <summary>
        /// Expects a ConnectClientInfo returned by Connect, where ChannelFactory is set before any
        /// other step.
        /// </summary>
        public static void Disconnect<T>(ConnectClientInfo<T> client)
        {
            client.ChannelFactory.Close();
            if (client.ServerChannelFactory != null)
                client.ServerChannelFactory.Close();
        }

    }
}
