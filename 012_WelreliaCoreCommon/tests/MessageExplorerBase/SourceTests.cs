/*
 * Tests the message explorer sources: SimpleSource turning Add calls into MessageExplorerMessage
 * events with an optional parser, the singleton assert and exception sources, and reading a
 * message back from its text form. Each test collects messages by subscribing to NewEntry.
 * Subscriptions to singletons are removed in finally so handlers do not pile up across tests.
 * ExecutingSource adds IExecutor, and the read-back test shows that a rebuilt message can be
 * executed only when its source is in the list passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;
using Welrelia.Core.Common.MessageExplorerBase;
using Welrelia.Core.Common.MessageExplorerBase.Interfaces;
using Welrelia.Core.Common.MessageExplorerBase.Sources;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class SourceTests
    {
        /// <summary>
        /// Treats messages whose text starts with "run" as executable and records the text of each
        /// message it executes.
        /// </summary>
        private class ExecutingSource : SimpleSource, IExecutor
        {
            public readonly List<string> Executed = new List<string>();

            public ExecutingSource() : base("Executing", Color.Black, Color.White)
            {
            }

            public bool IsMessageExecuteable(MessageExplorerMessage message)
            {
                return message.MessageString.StartsWith("run");
            }

            public bool Execute(MessageExplorerMessage message)
            {
                Executed.Add(message.MessageString);
                return true;
            }
        }

        [Test]
        public void AddAnnouncesTheMessageAndTheSourceParsesIt()
        {
            // The parser gets the message text and returns named details, here a single "length"
            // entry.
            SimpleSource source = new SimpleSource("Parsing", Color.Red, Color.Blue,
                msg => new Dictionary<string, string> { { "length", msg.Length.ToString() } });
            List<MessageExplorerMessage> received = new List<MessageExplorerMessage>();
            source.NewEntry += received.Add;

            source.Add("abc\u0001", "info");

            Assert.AreEqual(1, received.Count);
            MessageExplorerMessage m = received[0];
            Assert.AreEqual("Parsing", m.SourceID);
            Assert.AreEqual("abc\u0003", m.MessageString);
            Assert.AreEqual("info", m.Info);
            // BackColor comes from the third constructor argument.
            Assert.AreEqual(Color.Blue, m.BackColor);
            Assert.AreEqual("4", m.ParsedMessageDetails["length"]);
            // Messages from a source that is not an IExecutor cannot be executed, and Execute
            // returns false.
            Assert.IsFalse(m.IsExecuteable);
            Assert.IsFalse(m.Execute());
        }

        [Test]
        public void RaisedExceptionsReachTheExceptionProcessingSource()
        {
            List<MessageExplorerMessage> received = new List<MessageExplorerMessage>();
            MessageExplorerMessageHandler handler = received.Add;
            // The singleton is shared by every test, so the handler is removed in finally.
            ExceptionProcessingSource.SingletonInstance.NewEntry += handler;
            try
            {
                // The exception is expected to reach the singleton source, with its message as
                // MessageString and its type name in Info.
                ExceptionProcessing.RaiseExceptionEvent(this, new InvalidOperationException("broken"));
            }
            finally
            {
                ExceptionProcessingSource.SingletonInstance.NewEntry -= handler;
            }
            Assert.AreEqual(1, received.Count);
            Assert.AreEqual("broken", received[0].MessageString);
            StringAssert.Contains("InvalidOperationException", received[0].Info);
        }

        [Test]
        public void AssertAndExceptionSourcesAnnounceTheirMessages()
        {
            List<MessageExplorerMessage> received = new List<MessageExplorerMessage>();
            MessageExplorerMessageHandler handler = received.Add;
            AssertSource.SingletonInstance.NewEntry += handler;
            ExceptionProcessingSource.SingletonInstance.NewEntry += handler;
            try
            {
                // The listener's Fail(message, detail) posts to AssertSource, with the detail as
                // Info.
                new AssertTraceListener().Fail("assert failed", "detail");
                ExceptionProcessingSource.SingletonInstance.Add("exception", "stack");
            }
            finally
            {
                AssertSource.SingletonInstance.NewEntry -= handler;
                ExceptionProcessingSource.SingletonInstance.NewEntry -= handler;
            }

            Assert.AreEqual(2, received.Count);
            Assert.AreEqual("AssertSource", received[0].SourceID);
            Assert.AreEqual("assert failed", received[0].MessageString);
            Assert.AreEqual("detail", received[0].Info);
            Assert.AreEqual("ExceptionProcessingSource", received[1].SourceID);
        }

        [Test]
        public void AMessageTextIsReadBackWithItsSource()
        {
            ExecutingSource source = new ExecutingSource();
            List<MessageExplorerMessage> received = new List<MessageExplorerMessage>();
            source.NewEntry += received.Add;
            source.Add("run me", "nfo");
            // ToString gives the text form that BuildMessageFromString parses back.
            string text = received[0].ToString();

            // With its source in the list, the rebuilt message finds the source by ID, keeps the
            // thread id, and becomes executable through that source's Execute.
            MessageExplorerMessage known = MessageExplorerMessage.BuildMessageFromString(text, new List<ISource> { source });
            Assert.AreEqual("run me", known.MessageString);
            Assert.AreEqual(received[0].ThreadId, known.ThreadId);
            Assert.IsTrue(known.IsExecuteable);
            Assert.IsTrue(known.Execute());
            CollectionAssert.AreEqual(new[] { "run me" }, source.Executed);

            // With no sources, the message is filed under "Unknown Sources" and its original ID is
            // kept under a detail key that ends in a space, as the assert spells it.
            MessageExplorerMessage unknown = MessageExplorerMessage.BuildMessageFromString(text, null);
            Assert.AreEqual("Unknown Sources", unknown.SourceID);
            Assert.AreEqual("Executing", unknown.ParsedMessageDetails["ID of unknown source "]);
            // Text without the expected fields yields null instead of an exception.
            Assert.IsNull(MessageExplorerMessage.BuildMessageFromString("no fields", null));
        }
    }
}
