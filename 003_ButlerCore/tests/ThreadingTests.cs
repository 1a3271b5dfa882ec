/*
 * Exercises the threading helpers. ActiveQueue and TimeStampQueue pass items to Handle on their
 * own named thread, and Wait blocks until the queued work is done. The ThreadManager singleton
 * creates named threads, suspends and resumes workers, stops them and logs their faults. Its
 * registry is shared by all tests, so each test that starts workers stops them with StopAll before
 * it ends.
 */
using System;
using System.Linq;
using System.Threading;
using Butler.Core.Threading;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using NUnit.Framework;

namespace Butler.Core.Tests
{
    [TestFixture]
    public class ThreadingTests
    {
        [Test]
        public void ActiveQueueHandlesItemsOnItsThread()
        {
            var done = new ManualResetEvent(false);
            string thread = null;
            int got = 0;
            // Disposing the queue at the end of the using block ends its thread.
            using (var queue = new ActiveQueue<int>("test", ThreadType.Root))
            {
                queue.Handle += i => { got = i; thread = Thread.CurrentThread.Name; done.Set(); };
                queue.Add(5);
                Assert.IsTrue(done.WaitOne(2000));
            }
            Assert.AreEqual(5, got);
            // The queue's thread is named after the queue with .Queue appended.
            Assert.AreEqual("test.Queue", thread);
        }

        [Test]
        public void TimeStampQueueHoldsItemUntilItsTimeStamp()
        {
            var done = new ManualResetEvent(false);
            DateTime start = DateTime.Now, handled = DateTime.MinValue;
            using (var queue = new TimeStampQueue<string>("stamp", ThreadType.Root))
            {
                queue.Handle += item => { handled = DateTime.Now; done.Set(); };
                // The item is stamped 300 ms ahead, so the queue must hold it until then.
                queue.Add(new TimeStampItem<string>(start.AddMilliseconds(300), "x"));
                Assert.IsTrue(done.WaitOne(2000));
            }
            // The bound is 290 rather than 300 to allow for the coarse resolution of DateTime.Now.
            Assert.GreaterOrEqual((handled - start).TotalMilliseconds, 290);
        }

        [Test]
        public void ActiveQueueWaitReturnsAfterTheLastItemIsHandled()
        {
            bool handled = false;
            using (var queue = new ActiveQueue<int>("wait", ThreadType.Root))
            {
                queue.Handle += i => { Thread.Sleep(500); handled = true; };
                queue.Add(1);
                // The handler sleeps 500 ms, so a Wait that returned early would find handled
                // still false.
                queue.Wait();
                Assert.IsTrue(handled);
            }
        }

        [Test]
        public void ThreadManagerSuspendsResumesAndStopsNamedWorkers()
        {
            string name = null;
            int count = 0;
            // The thread gets the given name, as the assert at the end shows.
            Thread worker = ThreadManager.Instance.Create("worker", o =>
            {
                name = Thread.CurrentThread.Name;
                while (true) { Interlocked.Increment(ref count); Thread.Sleep(1); }
            }, ThreadType.Worker, null);
            Thread.Sleep(100);

            // After the suspend, a 50 ms pause lets a step that is already running finish, and the
            // count must then stay the same for 100 ms.
            ThreadManager.Instance.SuspendAllWorker();
            Thread.Sleep(50);
            int suspended = count;
            Thread.Sleep(100);
            Assert.AreEqual(suspended, count);
            ThreadManager.Instance.ResumeAllWorker();
            Thread.Sleep(100);
            Assert.Greater(count, suspended);

            // The worker loop never ends by itself, so the Join succeeding shows that StopAll
            // ended it.
            ThreadManager.Instance.StopAll();
            Assert.IsTrue(worker.Join(2000));
            Assert.AreEqual("worker", name);
        }

        [Test]
        public void StopAllUnregistersTheStoppedWorkers()
        {
            Thread a = ThreadManager.Instance.Create("a", o => { while (true) Thread.Sleep(1); }, ThreadType.Worker, null);
            Thread b = ThreadManager.Instance.Create("b", o => { while (true) Thread.Sleep(1); }, ThreadType.Worker, null);
            Thread.Sleep(100);

            ThreadManager.Instance.StopAll();
            Assert.IsTrue(a.Join(2000) && b.Join(2000));

            // a dead thread still registered would throw ThreadStateException here
            Assert.DoesNotThrow(() => ThreadManager.Instance.SuspendAllWorker());
            // Resume is checked as well, so that no stopped thread is touched either way.
            Assert.DoesNotThrow(() => ThreadManager.Instance.ResumeAllWorker());
        }

        [Test]
        public void ResumeAllWorkerSkipsAWorkerStartedAfterTheSuspend()
        {
            Thread a = ThreadManager.Instance.Create("a", o => { while (true) Thread.Sleep(1); }, ThreadType.Worker, null);
            Thread.Sleep(100);
            ThreadManager.Instance.SuspendAllWorker();
            // b starts while a is suspended and is never suspended itself. Resuming a thread that
            // is not suspended would throw ThreadStateException, so ResumeAllWorker must skip b.
            Thread b = ThreadManager.Instance.Create("b", o => { while (true) Thread.Sleep(1); }, ThreadType.Worker, null);
            Thread.Sleep(100);

            Assert.DoesNotThrow(() => ThreadManager.Instance.ResumeAllWorker());

            ThreadManager.Instance.StopAll();
            Assert.IsTrue(a.Join(2000) && b.Join(2000));
        }

        [Test]
        public void ThreadManagerLogsThreadFaults()
        {
            var log = new MemoryAppender();
            // MemoryAppender keeps the events in memory so the test can read them back. The
            // configuration applies to the whole process.
            BasicConfigurator.Configure(log);

            // The body throws at once. The Join completing and the Fatal entry show that the
            // manager catches the fault and logs it as "name: unhandled exception".
            Thread faulty = ThreadManager.Instance.Create("faulty", o => { throw new InvalidOperationException("boom"); }, ThreadType.Worker, null);
            Assert.IsTrue(faulty.Join(2000));

            // other tests' threads may log FATAL too (a disposed queue's abort): pick this thread's entry
            LoggingEvent fatal = log.GetEvents().Single(e => e.Level == Level.Fatal && e.RenderedMessage == "faulty: unhandled exception");
            // The logged entry carries the thrown exception itself.
            Assert.IsInstanceOf<InvalidOperationException>(fatal.ExceptionObject);
        }
    }
}
