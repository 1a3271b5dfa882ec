/*
 * Runs the client helper against a StandInServer on a free loopback port. Each test starts one
 * server through Start, which stores the port in the static ConfigData.WebServicePort that
 * ServerManager, ServerObject and the server all read. The tests then find the server through
 * ServerManager searches, open a ServerObject directly, or connect a GUIClient to one of its
 * processors. TearDown disposes the server and deletes its data directory so that the next test
 * starts clean. Searches run asynchronously, so each test waits on OnServerSearchEnded before it
 * checks FoundServers and ActiveServer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Butler.ClientHelper;
using Butler.Core.Config;
using Butler.Library.WSContracts.Counter;
using Butler.WSContracts;
using Butler.WSContracts.Communication;
using Butler.WSContracts.FileTransfer;
using Butler.WSContracts.Processor;
using Butler.WSContracts.Service;
using ButlerServer;
using NUnit.Framework;

namespace Butler.ClientHelper.Tests
{
    /// <summary>
    /// NUnit stops any single test after 60 seconds, so a search or wait that hangs fails the test
    /// instead of blocking the run.
    /// </summary>
    [TestFixture, Timeout(60000)]
    public class ClientHelperTests
    {
        /// <summary>
        /// Set by Start and cleared by TearDown, so each test owns at most one running server.
        /// </summary>
        private StandInServer mServer;
        /// <summary>
        /// Data directory of the current server; its name ends in the port, so runs on different
        /// ports do not share files.
        /// </summary>
        private string mData;

        [TearDown]
        public void TearDown()
        {
            if (mServer != null)
                mServer.Dispose();
            mServer = null;
            // The directory may never have been created, for example when the server failed to
            // start, so it is checked before the recursive delete.
            if (mData != null && Directory.Exists(mData))
                Directory.Delete(mData, true);
        }

        // stand-in server on 127.0.0.1 at a free port
        private StandInServer Start(string project, bool? master, int processors, int pages)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            ConfigData.WebServicePort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // For example, port 50123 gives the data directory ButlerServerTest50123 under the
            // temp path.
            mData = Path.Combine(Path.GetTempPath(), "ButlerServerTest" + ConfigData.WebServicePort);
            mServer = new StandInServer(project, master, processors, pages, mData);
            mServer.Start();
            return mServer;
        }

        /// <summary>
        /// Polls up to 100 times at 50 ms, about 5 seconds in all, and returns quietly on timeout,
        /// so the assert that follows reports the failure.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }

        [Test]
        public void FindServerPicksTheMasterOfTheProject()
        {
            // With master passed as null, the last search below still takes this server as active;
            // the push test shows that false does not.
            Start("Home", null, 1, 0);
            ServerManager sm = new ServerManager("client");
            try
            {
                List<ServerObject> found = new List<ServerObject>();
                sm.OnServerFound += s => found.Add(s);

                // A direct probe of one address. The count assert right after the call shows that
                // OnServerFound has already run when FindServer returns.
                sm.FindServer(IPAddress.Loopback);
                Assert.AreEqual(1, found.Count);
                Assert.AreEqual("Home", found[0].ConfigService.GetServerState().ProjectName);

                // A search without a project name fills FoundServers but leaves ActiveServer null.
                sm.FindAllServer(TimeSpan.FromSeconds(2));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                Assert.AreEqual(1, sm.FoundServers.Count);
                Assert.IsNull(sm.ActiveServer);

                // No server has project Other, and FoundServers is empty afterwards, so every
                // search starts with an empty list.
                sm.FindServer("Other", TimeSpan.FromSeconds(1));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                Assert.AreEqual(0, sm.FoundServers.Count);

                sm.FindServer("Home", TimeSpan.FromSeconds(2));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                Assert.AreEqual(1, sm.FoundServers.Count);
                // The server chosen as active is the same object kept in FoundServers, not a copy.
                Assert.AreSame(sm.FoundServers[0], sm.ActiveServer);
                Assert.AreEqual(IPAddress.Loopback, sm.ActiveServer.ServerIP);
                // Both ends are loopback because the server answers from 127.0.0.1.
                Assert.AreEqual(IPAddress.Loopback, sm.ActiveServer.ClientIP);
            }
            finally
            {
                sm.Dispose();
            }
        }

        [Test]
        public void FindServerThatFindsNoneLeavesNoActiveServer()
        {
            Start("Home", true, 1, 0);
            ServerManager sm = new ServerManager("client");
            try
            {
                sm.FindServer("Home", TimeSpan.FromSeconds(1));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                // The first search sets an active server, which shows that the null below comes
                // from the second search.
                Assert.IsNotNull(sm.ActiveServer);

                sm.FindServer("Nowhere", TimeSpan.FromSeconds(1));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                // A search that finds nothing clears ActiveServer instead of keeping the earlier
                // one.
                Assert.IsNull(sm.ActiveServer);
            }
            finally
            {
                sm.Dispose();
            }
        }

        [Test]
        public void ServerObjectReadsStateSettingsFileAndWritesPort()
        {
            StandInServer server = Start("Home", true, 1, 0);
            // The file is placed where the server's own config looks for project files, so the
            // download below reads it through the server.
            string file = server.Config.FilePath(FileType.ProjectFiles, "", "home.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "building");

            // Built directly from port and addresses without any search: the first address is the
            // server and the second the client.
            ServerObject so = new ServerObject("client", ConfigData.WebServicePort, IPAddress.Loopback, IPAddress.Loopback);
            try
            {
                Assert.AreEqual("http://127.0.0.1:" + ConfigData.WebServicePort, so.ServiceURL);
                WSServerState state = so.ConfigService.GetServerState();
                Assert.AreEqual("Home", state.ProjectName);
                Assert.AreEqual(true, state.MasterMode);
                Assert.AreEqual(server.Config.GetWSSettings().ProjectPath, so.ConfigService.GetWSSettings().ProjectPath);

                DownloadRequest req = new DownloadRequest();
                req.Data = new FileData() { FileName = "home.txt", FileType = FileType.ProjectFiles, SubDir = "" };
                using (RemoteFileInfo info = so.ConfigService.DownloadFile(req))
                using (StreamReader r = new StreamReader(info.FileByteStream))
                {
                    Assert.AreEqual("building", r.ReadToEnd());
                }

                // Takes the first port id returned by PortIds(1, 1). The write may take effect
                // later, so the read is polled until it shows the value.
                WSIdentifier port = so.Service.PortIds(1, 1)[0];
                so.Service.WritePort(port, "42");
                WaitFor(() => "42".Equals(so.Service.ReadPort(port)));
                Assert.AreEqual("42", so.Service.ReadPort(port));
            }
            finally
            {
                so.Dispose();
            }
            // Dispose drops both service proxies, so they read null afterwards.
            Assert.IsNull(so.Service);
            Assert.IsNull(so.ConfigService);
        }

        /// <summary>
        /// Records each callback as text with its first value or UUID, so one list comparison
        /// checks both the order and the arguments of the forwarded calls.
        /// </summary>
        private class Recorder : IDualHttpClient
        {
            public List<string> Calls = new List<string>();
            public void PortsChanged(List<WSPort> ports, List<object> values) { Calls.Add("PortsChanged " + values[0]); }
            public void ParametersChanged(List<WSParam> parameters, List<object> values) { Calls.Add("ParametersChanged " + values[0]); }
            public void ProcessorChanged(WSIdentifier procID) { Calls.Add("ProcessorChanged " + procID.UUID); }
            public void Error(string message) { Calls.Add("Error " + message); }
            public void Message(string message) { Calls.Add("Message " + message); }
            public void MasterModeChanged() { Calls.Add("MasterModeChanged"); }
        }

        [Test]
        public void PushCallsReachTheCallbackOfTheServerThatBecameMaster()
        {
            // The server is started with master false, so a search finds it but does not make it
            // active.
            Start("Home", false, 1, 0);
            ServerManager sm = new ServerManager("client");
            Recorder cb = new Recorder();
            try
            {
                sm.FindServer("Home", cb, TimeSpan.FromSeconds(3));
                Assert.IsTrue(sm.OnServerSearchEnded.WaitOne(10000));
                Assert.AreEqual(1, sm.FoundServers.Count);
                Assert.IsNull(sm.ActiveServer, "a slave is not taken");

                ServerObject so = sm.FoundServers[0];
                // Before the server is master, push calls are not passed to the callback.
                so.Error("before");
                Assert.AreEqual(0, cb.Calls.Count);

                // Going master makes this server the active one, and from then on every push call
                // reaches the callback in the order it was made.
                so.MasterModeChanged();
                Assert.AreSame(so, sm.ActiveServer);
                so.PortsChanged(new List<WSPort>() { new WSPort("p") }, new List<object>() { 1 });
                so.ParametersChanged(new List<WSParam>() { new WSParam("q") }, new List<object>() { 2 });
                so.ProcessorChanged(new WSIdentifier("x") { UUID = "u" });
                so.Error("e");
                so.Message("m");
                CollectionAssert.AreEqual(new[] { "MasterModeChanged", "PortsChanged 1", "ParametersChanged 2",
                    "ProcessorChanged u", "Error e", "Message m" }, cb.Calls);
            }
            finally
            {
                sm.Dispose();
            }
        }

        [Test]
        public void GUIClientConnectsToTheProcessorPageAndPagesThroughAll()
        {
            // 130 processors and 2 pages, so the lists below can only be complete if the client
            // goes through more than one page.
            StandInServer server = Start("Home", true, 130, 2);
            // Takes the first processor id from the server and reads its processor and first use
            // case, whose URLs the client connects to.
            WSProcessor proc = server.Main.Processors(server.Main.ProcessorIds(1, 1))[0];
            WSUseCase uc = proc.UseCase[0];

            ConnectClientInfo<ICounterWS> client = GUIClient.Connect<ICounterWS>(proc.Identifier.UUID, uc.BaseURL, uc.ProcURL, true);
            Assert.AreEqual(proc.Identifier.UUID, client.MyProcessor.Identifier.UUID);
            client.ProcClient.SetData(new CounterData() { TrueCount = false });
            // The data set through the client reaches Counters[1]. Counters[0] keeps TrueCount
            // true, so only the counter of the connected processor changed.
            WaitFor(() => !server.Counters[1].GetData().TrueCount);
            Assert.IsFalse(client.ProcClient.GetData().TrueCount);
            Assert.IsTrue(server.Counters[0].GetData().TrueCount);

            // AllPorts collects the ports of all 130 processors, 260 in total.
            Assert.AreEqual(260, client.AllPorts().Count);
            List<WSProcessor> all = client.AllProcessors();
            Assert.AreEqual(130, all.Count);
            // The last entry is Processor130, so the order is kept and the final page is included.
            Assert.AreEqual("Processor130", all[129].Identifier.HumanUniqueIdPart);

            GUIClient.Disconnect(client);
            // Disconnect closes the channel factory that Connect opened.
            Assert.AreEqual(System.ServiceModel.CommunicationState.Closed, client.ChannelFactory.State);

            // A processor UUID the server does not know makes Connect throw a
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() =>
                GUIClient.Connect<ICounterWS>(Guid.NewGuid().ToString(), uc.BaseURL, uc.ProcURL, true));
        }
    }
}
