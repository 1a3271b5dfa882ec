/*
 * Tests Mail.Send against a minimal SMTP server on the loopback address, and the error it gives
 * for a malformed sender. SmtpReceiver starts listening in its constructor and serves one session
 * on a background thread, storing the MAIL FROM value, the RCPT TO values and the DATA text. Join
 * waits for that session to end and then stops the listener. The send test reads the stored fields
 * only after Join, when the server thread has finished writing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class MailTests
    {
        /// <summary>
        /// Takes one SMTP session on 127.0.0.1 and keeps the envelope and the message text.
        /// </summary>
        private class SmtpReceiver
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, and Port reads the actual one once Start
            /// has run.
            /// </summary>
            private readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread mThread;
            public readonly List<string> Recipients = new List<string>();
            public string Sender;
            public string Data;

            public SmtpReceiver()
            {
                mListener.Start();
                // A background thread cannot keep the test process alive if a session never ends.
                mThread = new Thread(Serve) { IsBackground = true };
                mThread.Start();
            }

            public int Port
            {
                get { return ((IPEndPoint)mListener.LocalEndpoint).Port; }
            }

            public void Join()
            {
                // If the client never sends QUIT, the test fails here after 10 seconds instead of
                // hanging.
                Assert.IsTrue(mThread.Join(10000), "SMTP session did not end");
                mListener.Stop();
            }

            private void Serve()
            {
                using (TcpClient client = mListener.AcceptTcpClient())
                {
                    // Each read waits at most 10 seconds, so a stalled client cannot hold the
                    // session open for good.
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    // SMTP lines end in CRLF, and AutoFlush sends each reply at once because the
                    // client waits for it before its next command.
                    StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("220 localhost");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Commands are matched without regard to case, but values come from the
                        // original line: Substring(10) skips "MAIL FROM:" and Substring(8) skips
                        // "RCPT TO:".
                        string command = line.ToUpperInvariant();
                        if (command.StartsWith("MAIL FROM:"))
                        {
                            Sender = line.Substring(10).Trim();
                        }
                        else if (command.StartsWith("RCPT TO:"))
                        {
                            Recipients.Add(line.Substring(8).Trim());
                        }
                        else if (command == "DATA")
                        {
                            writer.WriteLine("354 end with .");
                            StringBuilder data = new StringBuilder();
                            // Lines are collected until the lone "." that ends the DATA section.
                            while ((line = reader.ReadLine()) != ".")
                            {
                                data.AppendLine(line);
                            }
                            Data = data.ToString();
                        }
                        else if (command == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            // Returns before the general 250 reply because QUIT is answered with
                            // 221.
                            return;
                        }
                        // Every other command, including the greeting and the end of DATA, is
                        // answered with 250.
                        writer.WriteLine("250 ok");
                    }
                }
            }
        }

        [Test]
        public void SendDeliversToTheServer()
        {
            SmtpReceiver server = new SmtpReceiver();
            // The To list mixes ";" and "," and has a trailing comma. The address after the empty
            // argument must appear among the recipients but not in the message text, so it is sent
            // as a blind copy.
            Mail.Send("127.0.0.1", server.Port, "Report", "butler@example.test", "a@example.test; b@example.test,", "", "c@example.test", "All done.");
            server.Join();

            Assert.AreEqual("<butler@example.test>", server.Sender);
            CollectionAssert.AreEquivalent(new[] { "<a@example.test>", "<b@example.test>", "<c@example.test>" }, server.Recipients);
            StringAssert.Contains("Subject: Report", server.Data);
            StringAssert.Contains("All done.", server.Data);
            StringAssert.DoesNotContain("c@example.test", server.Data);
        }

        [Test]
        public void ABadAddressGivesAWelreliaException()
        {
            // The malformed sender is expected to fail as a FormatException wrapped in a
            // WelreliaException.
            WelreliaException ex = Assert.Throws<WelreliaException>(() => Mail.Send("127.0.0.1", 25, "s", "not an address", "a@example.test", "", "", "body"));
            Assert.IsInstanceOf<FormatException>(ex.InnerException);
        }
    }
}
