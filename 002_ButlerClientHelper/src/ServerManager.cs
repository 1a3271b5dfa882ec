/*
 * Discovers Butler servers through a BroadcastManager and wraps each responder in a connected
 * ServerObject. FindServer clears earlier results, sends a broadcast and arms a one-shot timer.
 * Each reply goes through mBroadcast_OnServerFound, which queries the server's state and keeps the
 * server either unconditionally (no project name) or only when the project name matches. Among
 * matching servers the master becomes ActiveServer and receives the stored callback, and a later
 * ChangedToMaster notification moves that role. When the timer fires, StopListening stops the
 * listener and signals OnServerSearchEnded for a waiting thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Butler.WSContracts.Service;
using Butler.Core.Broadcast;
using System.Net;
using Butler.Core.ErrorHandling;
using Butler.Core.Config;
using System.Threading;
using System.Timers;

namespace Butler.ClientHelper
{
    /// <summary>
    /// This class is responsible to find your butler server
    /// It starts with client indentifier called id
    /// Then broadcasts to get all butler servers
    /// Also each server handles each local ip of this computer
    /// For execution only spartial process information from server 
    /// are requested with a callback service that is opened 
    /// on this local ip
    /// </summary>
    public class ServerManager
    {
        private const int mPort = 8077;
        private event ServerFoundHandler OnServerFoundEvent;

        public string MyId { get; private set; }
        public List<ServerObject> FoundServers { get; private set; }
        public ServerObject ActiveServer { get; private set; }
        /// <summary>
        /// An AutoResetEvent releases one waiting thread per Set and then resets, so a second
        /// waiter blocks until the next search ends.
        /// </summary>
        public AutoResetEvent OnServerSearchEnded;

        private System.Timers.Timer mTimer = null;       
        private string mProjectName = null;
        private IDualHttpClient mCallback;
        private TimeSpan mDefaultTimeout = new TimeSpan(0, 0, 10);
        private BroadcastManager mBroadcast;

        public ServerManager(string myid)
        {
            this.MyId = myid;
            this.OnServerSearchEnded = new AutoResetEvent(false);

            this.mTimer = new System.Timers.Timer();
            // One-shot: the timer fires once per Start, ending exactly one search.
            this.mTimer.AutoReset = false;       
            this.mTimer.Elapsed += new ElapsedEventHandler(mTimer_Elapsed);

            this.FoundServers = new List<ServerObject>();

            // listen on all ips 
            this.mBroadcast = new BroadcastManager(ConfigData.WebServicePort);
            this.mBroadcast.OnServerFound += new ServerFound(mBroadcast_OnServerFound);            
        }
        /// <summary>
        /// Probes a known address directly, skipping the broadcast; the local address is passed as
        /// null, so ServerObject tries every local IP for its callback.
        /// </summary>
        public void FindServer(IPAddress ip)
        {
            this.mBroadcast_OnServerFound(null, ip);
        }

        #region FindServer methods

        public void FindAllServer()
        {
            this.FindServer(null, null, mDefaultTimeout);
        }

        public void FindAllServer(TimeSpan timeout)
        {
            this.FindServer(null, null, timeout);
        }

        public void FindServer(string projectname)
        {
            this.FindServer(projectname, null, mDefaultTimeout);
        }

        public void FindServer(string projectname, TimeSpan timeout)
        {
            this.FindServer(projectname, null, timeout);
        }

        public void FindServer(string projectname, IDualHttpClient callback)
        {
            this.FindServer(projectname, callback, mDefaultTimeout);
        }

        /// <summary>
        /// A zero timeout arms no timer, so listening continues until StopListening is called.
        /// Servers from an earlier search are disposed before the new broadcast, which deregisters
        /// their callbacks.
        /// </summary>
        public void FindServer(string projectname, IDualHttpClient callback, TimeSpan timeout)
        {
            this.mProjectName = projectname;
            this.mCallback = callback;

            // clean up
            foreach (ServerObject so in this.FoundServers)
            {
                so.Dispose();
            }

            this.FoundServers.Clear();
            this.ActiveServer = null;

            this.mBroadcast.SendBroadcastToFindServers();

            if (timeout != TimeSpan.Zero)
            {
                mTimer.Interval = timeout.TotalMilliseconds;
                mTimer.Start();
            }
        }

        #endregion

        public void StopListening()
        {
            this.mBroadcast.StopListener();

            // Disable wait for search if search is ended
            this.OnServerSearchEnded.Set();
        }

        public void Dispose()
        {
            // Any exception stops the remaining steps and is only logged.
            try
            {
                mTimer.Dispose();

                if (this.mBroadcast != null)
                {
                    this.mBroadcast.OnServerFound -= new ServerFound(this.mBroadcast_OnServerFound);
                    this.mBroadcast.Dispose();
                }

                foreach (ServerObject so in this.FoundServers)
                {
                    so.ChangedToMaster -= new ServerFoundHandler(s_ChangedToMaster);
                    so.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHandler.Instance.LogException("Dispose failure", ex);
            }
        }

        public event ServerFoundHandler OnServerFound
        {
            add { this.OnServerFoundEvent += value; }
            remove { this.OnServerFoundEvent -= value; }
        }

        private void mBroadcast_OnServerFound(IPAddress local, IPAddress server)
        {
            ServerObject serverobj = null;
            try
            {
                serverobj = new ServerObject(MyId, ConfigData.WebServicePort, server, local);

                // If ServerObject could not connect, its ConfigService stays null and
                // GetServerState throws; the catch below logs and disposes it. A failure after the
                // object was added, such as in an event handler, leaves it in FoundServers.
                var state = serverobj.ConfigService.GetServerState();

                // With no project name every responder is kept and announced, but none becomes
                // ActiveServer or is subscribed to ChangedToMaster.
                if (mProjectName == null)
                {
                    // accept any
                    FoundServers.Add(serverobj);

                    if (this.OnServerFoundEvent != null)
                       this.OnServerFoundEvent(serverobj);

                    return;
                }

                if (state.ProjectName.Equals(this.mProjectName))
                {
                    FoundServers.Add(serverobj);
                    serverobj.ChangedToMaster += new ServerFoundHandler(s_ChangedToMaster);

                    // A missing MasterMode counts as master. With several masters the last reply
                    // wins; matching non-master servers stay in FoundServers and can take over via
                    // ChangedToMaster.
                    if (!state.MasterMode.HasValue || state.MasterMode.Value)
                    {
                        // select last as active server
                        // it is master => ok we take it
                        ActiveServer = serverobj;
                        this.ActiveServer.SetCallback(this.mCallback);

                        if (this.OnServerFoundEvent != null)
                            this.OnServerFoundEvent(this.ActiveServer);
                    }
                }
                else
                {
                    serverobj.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHandler.Instance.LogException("Found Server ist not responding", ex);

                // Only discard the object if it was not already added to FoundServers, which
                // Dispose later cleans up.
                if (serverobj != null && !FoundServers.Contains(serverobj))
                    serverobj.Dispose();
            }
        }

        /// <summary>
        /// Clearing the old server's callback first keeps exactly one ServerObject forwarding
        /// notifications to mCallback.
        /// </summary>
        private void s_ChangedToMaster(ServerObject server)
        {
            if (this.ActiveServer != null)
                this.ActiveServer.SetCallback(null);

            ActiveServer = server;
            this.ActiveServer.SetCallback(this.mCallback);
        }

        private void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {            
            StopListening();
        }
    }

}
