/*
 * Finds butler servers over UDP. The first send creates one UdpClient on any port and starts a
 * receive loop, and every send then writes the ASCII request to the static Address at the given
 * port. Each datagram whose text is exactly Answer raises OnServerFound with the sender's address
 * and the local address that routes to it. mLock guards the shared client field. StopListener
 * closes the client, and the pending receive then ends the loop through one of the caught
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Broadcast
{
    /// <summary>
    /// local is this host's address on the route to server, which a client can hand to the server
    /// as its own address.
    /// </summary>
    public delegate void ServerFound(IPAddress local, IPAddress server);

    /// <summary>
    /// Finds butler servers by UDP: sends a request to Address:port and reports
    /// every server that answers. Address is a setting (loopback unless set).
    /// </summary>
    public class BroadcastManager
    {
        /// <summary>
        /// Request and reply are compared as whole ASCII datagrams, so both sides must use exactly
        /// these texts.
        /// </summary>
        public const string Request = "BUTLER_FIND_SERVER";
        public const string Answer = "BUTLER_SERVER";

        private int mPort;
        private UdpClient mClient = null;
        private object mLock = new object();

        public BroadcastManager(int port)
        {
            this.mPort = port;
        }

        static BroadcastManager()
        {
            Address = IPAddress.Loopback;
        }

        /// <summary>
        /// Address the search request is sent to
        /// </summary>
        public static IPAddress Address { get; set; }

        public event ServerFound OnServerFound;

        public void SendBroadcastToFindServers()
        {
            UdpClient client;
            lock (mLock)
            {
                // The client is created only once. Later sends reuse it and do not start a second
                // receive loop.
                if (this.mClient == null)
                {
                    this.mClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
                    this.mClient.EnableBroadcast = true;
                    // The client is passed as state, so the callback keeps using the instance it
                    // was started on even after mClient has been reset to null.
                    this.mClient.BeginReceive(Received, this.mClient);
                }
                // Taken under the lock, so the send runs outside it.
                client = this.mClient;
            }

            byte[] data = Encoding.ASCII.GetBytes(Request);
            client.Send(data, data.Length, new IPEndPoint(Address, this.mPort));
        }

        public void StopListener()
        {
            lock (mLock)
            {
                if (this.mClient != null)
                {
                    this.mClient.Close();
                    this.mClient = null;
                }
            }
        }

        public void Dispose()
        {
            this.StopListener();
        }

        /// <summary>
        /// Returns the host's IPv4 addresses other than loopback; on a host with only loopback the
        /// list is empty.
        /// </summary>
        public static List<IPAddress> GetLocalIPs()
        {
            List<IPAddress> ret = new List<IPAddress>();
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
                    ret.Add(ip);
            }
            return ret;
        }

        private void Received(IAsyncResult ar)
        {
            UdpClient client = (UdpClient)ar.AsyncState;
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                byte[] data = client.EndReceive(ar, ref remote);

                // Any other datagram is ignored, and the loop goes on receiving.
                if (Encoding.ASCII.GetString(data) == Answer && this.OnServerFound != null)
                {
                    // Exceptions from handlers are only logged, so one faulty subscriber does not
                    // end the receive loop.
                    try
                    {
                        this.OnServerFound(LocalAddressTo(remote.Address), remote.Address);
                    }
                    catch (Exception ex)
                    {
                        LogHandler.Instance.LogException("Server found handler failure", ex);
                    }
                }

                // one answer after the other
                client.BeginReceive(Received, client);
            }
            catch (ObjectDisposedException)
            {
                // listener closed
            }
            catch (SocketException)
            {
                // listener closed
            }
        }

        /// <summary>
        /// The local address the system routes to server (connecting UDP sends nothing)
        /// </summary>
        private static IPAddress LocalAddressTo(IPAddress server)
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.Connect(server, 9);
                return ((IPEndPoint)s.LocalEndPoint).Address;
            }
        }
    }
}
