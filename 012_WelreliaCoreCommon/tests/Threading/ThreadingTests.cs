/*
 * Tests the threading helpers with real threads: re-entrant locks and their state, deadlock
 * logging, a queue with its own worker, a pool that runs one callback at a time, timers, event
 * wait timeouts, a thread registry and a cyclic barrier. Results that arrive later are polled with
 * WaitFor rather than slept for, and NUnit's 30-second timeout bounds each test. Some settings
 * live on shared singletons, and the lock timeout is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NUnit.Framework;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture, Timeout(30000)]
    public class ThreadingTests
    {
        /// <summary>
        /// Polls every 20 ms and gives up after 15 s without failing, leaving the verdict to the
        /// asserts that follow.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 15000)
            {
                Thread.Sleep(20);
            }
        }

        [Test]
        public void ProtectorGuardsNestedAndReportsItsState()
        {
            Protector protector = new Protector("guarded", true);
            bool entered = false;
            // The other thread can get in only after the main thread has left both nested Protect
            // blocks.
            Thread other = new Thread(delegate() { using (protector.Protect) { entered = true; } });
            using (protector.Protect)
            {
                using (protector.Protect)
                {
                    // One thread entering twice counts 2 instead of blocking, so the lock is
                    // re-entrant. The count comes back as a string.
                    Assert.AreEqual("2", protector.MonitorStateInfo.LockCount);
                    Assert.IsTrue(Protector.Protectors.Exists(i => i.Id == protector.MonitorStateInfo.Id));
                    other.Start();
                    // A false Join after 300 ms shows the other thread is still waiting for the
                    // lock.
                    Assert.IsFalse(other.Join(300));
                    Assert.IsFalse(entered);
                }
            }
            Assert.IsTrue(other.Join(5000));
            Assert.IsTrue(entered);
            Assert.AreEqual("0", protector.MonitorStateInfo.LockCount);
        }

        [Test]
        public void DeadlockCycleIsFoundAndReported()
        {
            // A new directory per run, so any Deadlock_*.log found in it comes from this test.
            string dir = Path.Combine(Path.GetTempPath(), "deadlock" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            DeadlockWatchdog.LogPath = dir;
            Protector first = new Protector("firstMonitor", true);
            Protector second = new Protector("secondMonitor", true);
            SimpleCyclicBarrier bothHold = new SimpleCyclicBarrier(2);
            // A takes first then second, and B takes second then first, so each ends up holding
            // the lock the other wants.
            Thread a = StartLocker("LockerA", first, second, bothHold);
            Thread b = StartLocker("LockerB", second, first, bothHold);
            string report = "";
            WaitFor(delegate()
            {
                string[] files = Directory.GetFiles(dir, "Deadlock_*.log");
                // Anything but exactly one log file counts as no report yet. The file is reread on
                // every poll until the section heading appears.
                report = files.Length == 1 ? File.ReadAllText(files[0]) : "";
                return report.Contains("5. Creation Call Stacks");
            });
            // The two threads stay blocked for good, so they are aborted and joined before the
            // directory is removed.
            a.Abort();
            b.Abort();
            Assert.IsTrue(a.Join(5000) && b.Join(5000));
            Directory.Delete(dir, true);
            StringAssert.Contains("1. List of Involved Threads", report);
            StringAssert.Contains("LockerA", report);
            StringAssert.Contains("LockerB", report);
            StringAssert.Contains("firstMonitor", report);
            StringAssert.Contains("secondMonitor", report);
        }

        private static Thread StartLocker(string name, Protector outer, Protector inner, SimpleCyclicBarrier bothHold)
        {
            Thread thread = new Thread(delegate()
            {
                using (outer.Protect)
                {
                    // Both threads hold their outer lock before either asks for its inner one.
                    // Without this wait one thread could take both and finish, and no cycle would
                    // form.
                    bothHold.Await();
                    using (inner.Protect)
                    {
                    }
                }
            });
            thread.Name = name;
            thread.Start();
            return thread;
        }

        [Test]
        public void ActiveQueueHandsItemsToItsWorker()
        {
            ActiveQueue<string> queue = new ActiveQueue<string>("TestQueue");
            List<string> seen = new List<string>();
            Thread worker = null;
            // The handler runs on the queue's worker, so seen is locked against the test thread.
            // The worker's thread is kept so its name can be checked against the queue's.
            queue.Enqueued += delegate(string item)
            {
                lock (seen)
                {
                    seen.Add(item);
                    worker = Thread.CurrentThread;
                }
            };
            queue.Enqueue("a");
            queue.Enqueue("b");
            WaitFor(() => { lock (seen) return seen.Count == 2; });
            queue.Abort();
            CollectionAssert.AreEqual(new[] { "a", "b" }, seen);
            StringAssert.StartsWith("TestQueue", worker.Name);
        }

        [Test]
        public void ActiveQueueGoesOnAfterAFailingItem()
        {
            ActiveQueue<string> queue = new ActiveQueue<string>("FailingQueue");
            ManualResetEvent failing = new ManualResetEvent(false), go = new ManualResetEvent(false);
            List<string> seen = new List<string>();
            queue.Enqueued += delegate(string item)
            {
                if (item == "fail")
                {
                    failing.Set();
                    // The worker is held inside the first item until go is set, and failing tells
                    // the test it got there.
                    go.WaitOne();
                    throw new InvalidOperationException(item);
                }
                lock (seen) seen.Add(item);
            };
            queue.Enqueue("fail");
            failing.WaitOne();
            // all three come while the first is handled; the second failure ends the pass that takes them
            queue.Enqueue("fail");
            queue.Enqueue("c");
            queue.Enqueue("d");
            go.Set();
            WaitFor(() => { lock (seen) return seen.Count == 2; });
            queue.Abort();
            // Neither thrown exception kept c and d from the handler, and both failing items are
            // missing from seen.
            CollectionAssert.AreEqual(new[] { "c", "d" }, seen);
        }

        private class FailingStartJob : TestBackgroundJob, IBackgroundJob
        {
            /// <summary>
            /// Because the class lists IBackgroundJob again, C# maps the interface's Start to this
            /// hiding method. A call through the interface therefore throws, while the base class's
            /// Start stays as it is.
            /// </summary>
            public new void Start() { throw new InvalidOperationException("start failed"); }
        }

        [Test]
        public void BackgroundJobFailingToStartLeavesControllerStopped()
        {
            BackgroundThreadController controller = new BackgroundThreadController();
            controller.BackgroundJob = new FailingStartJob();
            controller.Start();
            // The exception from Start does not reach the test, and the controller ends in
            // stopped.
            Assert.AreEqual(BackgroundThreadController.ThreadState.stopped, controller.State);
        }

        [Test]
        public void ThreadPoolRunsCallbacksOneAtATime()
        {
            int running = 0, maxRunning = 0, done = 0;
            for (int i = 0; i < 4; i++)
            {
                // The library's own pool, named with its namespace to keep it apart from
                // System.Threading.ThreadPool.
                Threading.ThreadPool.QueueUserWorkItem(delegate(object o)
                {
                    int now = Interlocked.Increment(ref running);
                    if (now > maxRunning)
                    {
                        maxRunning = now;
                    }
                    // Each callback stays inside for 30 ms, so any two that overlapped would push
                    // running to 2.
                    Thread.Sleep(30);
                    Interlocked.Decrement(ref running);
                    Interlocked.Increment(ref done);
                });
            }
            bool ran = false;
            // The callback has run when this returns, since ran is already true on the next line.
            Assert.IsTrue(Threading.ThreadPool.QueueUserWorkItemAndWait(delegate(object o) { ran = true; }, () => true));
            Assert.IsTrue(ran);
            WaitFor(() => Thread.VolatileRead(ref done) == 4);
            Assert.AreEqual(4, done);
            // A peak of 1 over four queued callbacks shows they ran one after another.
            Assert.AreEqual(1, maxRunning);
        }

        [Test]
        public void TimerTicksExclusivelyWithItsState()
        {
            int ticks = 0;
            bool exclusive = true;
            Threading.Timer timer = new Threading.Timer(delegate(object state)
            {
                // A tick counts as wrong if it gets another state, or if the scheduler does not
                // report the current thread's ThreadData as the running one. One wrong tick clears
                // exclusive for good.
                if ((string)state != "state" || ThreadScheduler.Instance.RunningThread != ThreadData.GetData(Thread.CurrentThread))
                {
                    exclusive = false;
                }
                Interlocked.Increment(ref ticks);
            }, "state", 20, 20);
            WaitFor(() => Thread.VolatileRead(ref ticks) >= 3);
            timer.Close();
            Assert.GreaterOrEqual(ticks, 3);
            Assert.IsTrue(exclusive);
        }

        [Test]
        public void TimerWithZeroPeriodTicksOnce()
        {
            int ticks = 0;
            Threading.Timer timer = new Threading.Timer(delegate(object state) { Interlocked.Increment(ref ticks); }, null, 20, 0);
            WaitFor(() => Thread.VolatileRead(ref ticks) == 1);
            timer.Close();
            // A second tick between WaitFor and Close would make this 2 and fail.
            Assert.AreEqual(1, ticks);
        }

        [Test]
        public void EventRaisesLockTimeoutAndListsItsWaiter()
        {
            Waiter waiter = null;
            EventWaitManager.WaiterRegisteredDelegate registered = delegate(object s, WaiterEventArgs e) { waiter = e.Waiter; };
            EventWaitManager.Instance.WaiterRegistered += registered;
            Event ev = new Event("LockTimeoutTest", false, true);
            // The handler is removed at once, keeping waiter on the one registered while ev was
            // built.
            EventWaitManager.Instance.WaiterRegistered -= registered;
            int timeouts = 0;
            waiter.Timeout += delegate { timeouts++; };
            // The lock timeout is a shared setting on the singleton. The finally block sets it
            // back to 0 even when an assert fails.
            EventWaitManager.Instance.LockTimeout = 50;
            try
            {
                Assert.IsFalse(ev.WaitOne(200, false, false));
                // A 200 wait on an unset event fails and, outlasting the lock timeout of 50,
                // raises Timeout once. A wait that succeeds at once raises no more.
                Assert.AreEqual(1, timeouts);
                ev.Set();
                Assert.IsTrue(ev.WaitOne(200, false, false));
                Assert.AreEqual(1, timeouts);

                Thread other = new Thread(() => ev.WaitOne());
                other.Start();
                // The waiter is listed while the other thread is blocked in WaitOne, and is gone
                // again once Set lets that thread finish.
                WaitFor(() => EventWaitManager.Instance.GetWaiters(true).Contains(waiter));
                Assert.IsTrue(EventWaitManager.Instance.GetWaiters(true).Contains(waiter));
                ev.Set();
                Assert.IsTrue(other.Join(5000));
                Assert.IsFalse(EventWaitManager.Instance.GetWaiters(true).Contains(waiter));
            }
            finally
            {
                EventWaitManager.Instance.LockTimeout = 0;
            }
        }

        [Test]
        public void ThreadManagerListsThreadsOnce()
        {
            // Mono's Process.Threads has no entries, so the CPU figures stay zero here.
            string name = "Stats" + Guid.NewGuid().ToString("N");
            ThreadManager.Add(name, ThreadManager.GetCurrentThreadId());
            ThreadManager.Add(name, ThreadManager.GetCurrentThreadId());
            // Adding the same name and thread id twice keeps a single entry.
            Assert.AreEqual(1, ThreadManager.Threads.FindAll(t => t.Name == name).Count);
            Assert.AreNotEqual(0, ThreadData.GetData(Thread.CurrentThread).ThreadId);
            ThreadManager.Update();
            StringAssert.EndsWith("%", ThreadManager.GetTotalThreadProcessorPercentage());
            ThreadManager.Threads.Sort();
            Assert.GreaterOrEqual(ThreadManager.GetTotalThreadProcessorTime(), TimeSpan.Zero);
        }

        [Test]
        public void BarrierCyclesAndBreaksOnInterrupt()
        {
            SimpleCyclicBarrier barrier = new SimpleCyclicBarrier(2);
            Thread partner = new Thread(delegate() { barrier.Await(); barrier.Await(); });
            partner.Start();
            barrier.Await();
            // Both sides meet twice at a barrier of two, so it resets after each trip.
            barrier.Await();
            Assert.IsTrue(partner.Join(5000));

            Thread waiter = new Thread(delegate() { try { barrier.Await(); } catch (ThreadInterruptedException) { } });
            waiter.Start();
            // Waiting for NumberWaiting to reach 1 makes sure the thread is inside Await before it
            // is interrupted.
            WaitFor(() => barrier.NumberWaiting == 1);
            waiter.Interrupt();
            Assert.IsTrue(waiter.Join(5000));
            Assert.IsTrue(barrier.IsBroken());
            // The interrupt leaves the barrier broken, and a later Await from another thread
            // throws instead of waiting.
            Assert.Throws<BrokenBarrierException>(() => barrier.Await());
        }
    }
}
