/*
 * Tests WelreliaLogger against log4net: filtering by the active configuration's level, the
 * Welrelia appenders and layouts, mapping to log4net levels, forwarding to plain log4net, and
 * counters. A logger is fetched by name from WelreliaLoggingManager.Logger. A
 * WelreliaLogConfiguration with a name and a level is added for it, and only after that
 * configuration is activated by name do messages at or below the level pass. Events land in
 * MemoryAppenders, attached either through SetAppender or to a log4net logger through Capture.
 * Static switches are reset in finally blocks so other tests see their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using NUnit.Framework;
using Welrelia.Core.Common.Logging;
using Welrelia.Core.Common.MessageExplorerBase;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class LoggingTests
    {
        /// <summary>
        /// A logger of the global log4net repository that keeps its events in memory.
        /// </summary>
        internal static MemoryAppender Capture(string loggerName)
        {
            // The default repository is used so that events from any logger of this name in the
            // process reach the appender.
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            Logger l = (Logger)h.GetLogger(loggerName);
            // Level.All keeps this logger's own threshold from filtering any event.
            l.Level = Level.All;
            MemoryAppender m = new MemoryAppender();
            l.AddAppender(m);
            // Marking the hierarchy as configured stops log4net from treating every level as
            // disabled, which would leave the appender empty.
            h.Configured = true;
            return m;
        }

        private static string[] Texts(MemoryAppender m)
        {
            // The rendered message is split on WelreliaUtil.FIELDTAG and index 3 is taken as the
            // text; a message with fewer than four fields would throw IndexOutOfRangeException.
            return m.GetEvents().Select(e => e.RenderedMessage.Split(new[] { WelreliaUtil.FIELDTAG }, StringSplitOptions.None)[3]).ToArray();
        }

        [Test]
        public void LoggerWritesUpToItsActiveLevel()
        {
            WelreliaLogger lg = WelreliaLoggingManager.Logger["Test.Levels"];
            // A logger fetched before any configuration exists reports LateInitialize, and
            // activating a configuration clears it, as asserted below.
            Assert.IsTrue(lg.LateInitialize);
            MemoryAppender m = new MemoryAppender();
            lg.SetAppender(m);

            // This message, sent with no configuration, and the next one, sent before activation,
            // are both expected to be missing from the output.
            lg.Log(1, "no configuration");
            WelreliaLoggingManager.AddConfiguration("Test.Levels", new WelreliaLogConfiguration("LevelsNormal", 2));
            lg.Log(1, "none active");
            WelreliaLoggingManager.ActivateConfiguration("LevelsNormal");
            Assert.IsFalse(lg.LateInitialize);
            lg.Log(1, "one");
            lg.LogParms(2, "two {0}", 2);
            // Level 3 is above the configuration's level 2 and is dropped.
            lg.Log(3, "three");
            // The indexer returns the named configuration, and LogLevel 0 turns the logger off, so
            // "off" is dropped.
            lg["LevelsNormal"].LogLevel = 0;
            lg.Log(1, "off");

            CollectionAssert.AreEqual(new[] { "one", "two 2" }, Texts(m));
            // Level 0 is not a valid message level, and activating a name that was never added
            // also throws.
            Assert.Throws<ArgumentException>(() => lg.Log(0, "zero"));
            Assert.Throws<ArgumentException>(() => lg.SetActiveConfiguration("Unknown"));
        }

        [Test]
        public void AppendersAndLayoutsWriteTheMessages()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LoggingTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // LogDir is substituted into file names; the patterns below spell it {logdir} and
                // {LogDir}, so the lookup is expected to ignore case.
                WelreliaAppenderManager.VariableSubstitution["LogDir"] = dir;
                FileAppender file = WelreliaAppenderManager.CreateFileAppender("file", "{logdir}/plain.log");
                file.Layout = new WelreliaLogLayoutDateTime();
                // log4net appenders apply their option changes, such as the new layout, only when
                // ActivateOptions is called.
                file.ActivateOptions();
                RollingFileAppender rolling = WelreliaAppenderManager.CreateRollingFileAppender("rolling", "{LogDir}/analyzer.log");
                rolling.Layout = new WelreliaLogLayoutLogAnalyzer { ShowLocation = false };
                rolling.ActivateOptions();
                MessageExplorerAppender explorer = WelreliaAppenderManager.CreateMessageExplorerAppender("ExplorerTest", System.Drawing.Color.Black, System.Drawing.Color.White);
                StringWriter levelText = new StringWriter();
                // TextWriterAppenders backed by StringWriters let the layout output be compared
                // exactly.
                TextWriterAppender level = new TextWriterAppender { Writer = levelText, Layout = new WelreliaLogLayoutLoggerLevel() };
                StringWriter plainText = new StringWriter();
                TextWriterAppender plainWriter = new TextWriterAppender { Writer = plainText, Layout = new WelreliaLogLayoutPlain() };
                List<MessageExplorerMessage> received = new List<MessageExplorerMessage>();
                explorer.MessageExplorerSource.NewEntry += received.Add;

                WelreliaLogger lg = WelreliaLoggingManager.Logger["Test.Appenders"];
                lg.SetAppender(file);
                lg.SetAppender(rolling);
                lg.SetAppender(explorer);
                lg.SetAppender(level);
                lg.SetAppender(plainWriter);
                WelreliaLoggingManager.AddConfiguration("Test.Appenders", new WelreliaLogConfiguration("AppendersOn", 1));
                WelreliaLoggingManager.ActivateConfiguration("AppendersOn");
                // The message contains CR LF, and every output is checked for it written as
                // __CR____NL__ so the message stays on one line.
                lg.Log(1, "line one\r\nline two");
                // Closing flushes the files and releases them before they are read back.
                file.Close();
                rolling.Close();

                string plain = File.ReadAllText(Path.Combine(dir, "plain.log"));
                StringAssert.IsMatch(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d - .*line one__CR____NL__line two", plain);
                // The analyzer layout separates fields with "::". With ShowLocation off, a line
                // splits into six fields, with the level at index 3 (DEBUG for Welrelia level 1)
                // and the message at index 4.
                string[] fields = File.ReadAllLines(Path.Combine(dir, "analyzer.log"))[0].Split(new[] { "::" }, StringSplitOptions.None);
                Assert.AreEqual(6, fields.Length);
                Assert.AreEqual("DEBUG", fields[3]);
                StringAssert.Contains("line one__CR____NL__line two", fields[4]);
                Assert.AreEqual(1, received.Count);
                Assert.AreEqual("Name of Logger: Test.Appenders", received[0].Info);
                StringAssert.Contains("line one__CR____NL__line two", received[0].MessageString);
                string rendered = WelreliaUtil.Render("line one\r\nline two");
                // Both text layouts use WelreliaUtil.Render, so the expected strings are built
                // from it; the logger-level layout puts the logger name and numeric level in
                // front.
                Assert.AreEqual("Logger(Test.Appenders), Level(1) - " + rendered + Environment.NewLine, levelText.ToString());
                Assert.AreEqual(rendered + Environment.NewLine, plainText.ToString());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Test]
        public void WelreliaLayoutRefusesPlainLog4netEvents()
        {
            LoggingEvent plain = new LoggingEvent(typeof(LoggingTests), null, "x", Level.Info, "text", null);
            // An event built directly through log4net, not through WelreliaLogger, is rejected by
            // the Welrelia layout with ArgumentException.
            Assert.Throws<ArgumentException>(() => new WelreliaLogLayoutPlain().Format(new StringWriter(), plain));
        }

        [Test]
        public void Daenrolog4netLoggerWritesBothLoggersWithTheLevelMapping()
        {
            MemoryAppender plain = Capture("Test.Daenro.Log4net");
            WelreliaLogger lg = WelreliaLoggingManager.Logger["Test.Daenro"];
            MemoryAppender welrelia = new MemoryAppender();
            lg.SetAppender(welrelia);
            WelreliaLoggingManager.AddConfiguration("Test.Daenro", new WelreliaLogConfiguration("DaenroTwo", 2));
            WelreliaLoggingManager.ActivateConfiguration("DaenroTwo");

            for (int level = 1; level <= 3; level++)
            {
                // Each message goes to both loggers. The Welrelia logger keeps only levels 1 and 2
                // under the level-2 configuration, while log4net receives all three, mapped 1 to
                // Info, 2 to Debug and 3 to Trace.
                Daenrolog4netLogger.Log(level, "Test.Daenro", "Test.Daenro.Log4net", "message " + level);
            }

            CollectionAssert.AreEqual(new[] { "message 1", "message 2" }, Texts(welrelia));
            CollectionAssert.AreEqual(new[] { Level.Info, Level.Debug, Level.Trace }, plain.GetEvents().Select(e => e.Level).ToArray());
            CollectionAssert.AreEqual(new[] { "message 1", "message 2", "message 3" }, plain.GetEvents().Select(e => e.RenderedMessage).ToArray());
        }

        [Test]
        public void PlainLog4netGetsTheFieldsOfALogObject()
        {
            MemoryAppender plain = Capture("Test.Plain");
            // Logger.GC is the log4net logger that GCLogObject.Log writes to, as the asserts on gc
            // show.
            MemoryAppender gc = Capture("Logger.GC");
            WelreliaLogger lg = WelreliaLoggingManager.Logger["Test.Plain"];
            WelreliaLoggingManager.AddConfiguration("Test.Plain", new WelreliaLogConfiguration("PlainOne", 1));
            WelreliaLoggingManager.ActivateConfiguration("PlainOne");
            // Makes WelreliaLogger also pass messages to the log4net logger of the same name; the
            // setting is static, so finally turns it off again.
            WelreliaLoggingManager.PlainLog4netEnabled = true;
            try
            {
                GCLogObject o = new GCLogObject(new DateTime(2020, 1, 1, 10, 0, 0), new DateTime(2020, 1, 1, 10, 0, 1));
                lg.Log(1, o);
                // lg.Log sends the object at level 1, which reaches log4net as Info.
                // GCLogObject.Log passes the same instance to Logger.GC at Trace.
                GCLogObject.Log(o);
                Assert.AreSame(o, gc.GetEvents().Single().MessageObject);
                Assert.AreEqual(Level.Trace, gc.GetEvents().Single().Level);
            }
            finally
            {
                WelreliaLoggingManager.PlainLog4netEnabled = false;
            }
            LoggingEvent e = plain.GetEvents().Single();
            Assert.AreEqual(Level.Info, e.Level);
            StringAssert.Contains("GCLogObject", e.RenderedMessage);
            // Start and end are one second apart, which renders as ticks=10000000 because a tick
            // is 100 ns.
            StringAssert.Contains("ticks=10000000", e.RenderedMessage);
            StringAssert.Contains("<Start=10:00:00.000>\r\n<End  =10:00:01.000>", e.RenderedMessage);
        }

        [Test]
        public void CountersReportCountsAndCallSites()
        {
            MemoryAppender statistics = Capture("Logger.Statistics");
            MemoryAppender champions = Capture("Logger.LogChampions");
            WelreliaLogger lg = WelreliaLoggingManager.Logger["Test.Counters"];
            WelreliaLoggingManager.AddConfiguration("Test.Counters", new WelreliaLogConfiguration("CountersOne", 1));
            WelreliaLoggingManager.ActivateConfiguration("CountersOne");
            // Both switches are static and are turned off in finally so other tests produce no
            // reports.
            WelreliaLogger.GenerateStatistic = true;
            WelreliaLogger.GenerateLogChampions = true;
            try
            {
                // Level 2 is above the configuration's level 1, so the message is dropped. The
                // statistic report must count it as inactive and name the logger, and the
                // champions report must name this test method as the call site.
                lg.Log(2, "dropped");
            }
            finally
            {
                WelreliaLogger.GenerateStatistic = false;
                WelreliaLogger.GenerateLogChampions = false;
            }
            string report = statistics.GetEvents().Single().RenderedMessage;
            StringAssert.Contains("INACTIVE: (1+1)", report);
            StringAssert.Contains("Test.Counters(1,+1)", report);
            StringAssert.Contains("CountersReportCountsAndCallSites", champions.GetEvents().Single().RenderedMessage);
        }
    }
}
