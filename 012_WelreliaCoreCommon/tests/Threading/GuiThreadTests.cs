/*
 * Checks that work given to a form is carried out on the thread that owns it. A one-time setup
 * starts an STA thread that builds the form, forces its window handle and then runs a message
 * loop. Every test reuses that form and compares the threads it records against mGuiThread.
 * Teardown posts ExitThread to the loop and waits up to five seconds for the thread to end.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welrelia.Core.Common.Conditions;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
    /// <summary>
    /// Work handed to a control's thread (runs under Xvfb).
    /// </summary>
    [TestFixture, Timeout(30000)]
    public class GuiThreadTests
    {
        private Form mForm;
        private Thread mGuiThread;

        public class Target
        {
            public string Text;
            public Thread SetBy;

            public string Value
            {
                get { return Text; }
                // Recording the calling thread in the setter lets a test tell which thread ran an
                // update made through the property named "Value".
                set { Text = value; SetBy = Thread.CurrentThread; }
            }
        }

        [OneTimeSetUp]
        public void StartGuiThread()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            mGuiThread = new Thread(delegate()
            {
                mForm = new Form();
                IntPtr handle = mForm.Handle; // makes the window, so Invoke works
                ready.Set();
                System.Windows.Forms.Application.Run();
            });
            mGuiThread.SetApartmentState(ApartmentState.STA);
            mGuiThread.Start();
            // Setup fails if the GUI thread has not signalled within ten seconds.
            Assert.IsTrue(ready.WaitOne(10000));
        }

        [OneTimeTearDown]
        public void StopGuiThread()
        {
            // Posted with BeginInvoke so ExitThread runs on the GUI thread, where it ends the loop
            // that Application.Run started.
            mForm.BeginInvoke(new MethodInvoker(System.Windows.Forms.Application.ExitThread));
            mGuiThread.Join(5000);
        }

        [Test]
        public void UpdateOperationSetsThePropertyOnTheControlsThread()
        {
            Target target = new Target();
            new UpdateObjectInGuiThreadAsyncOperation(mForm, target, "Value", "new", true).Execute();
            // An empty Invoke returns only after the GUI thread has handled the calls queued
            // before it, so an update posted by Execute has run before the asserts read target.
            mForm.Invoke(new MethodInvoker(delegate { }));
            Assert.AreEqual("new", target.Text);
            Assert.AreSame(mGuiThread, target.SetBy);
        }

        [Test]
        public void GuiMethodRunsInThePoolAndReportsOnTheControlsThread()
        {
            ManualResetEvent finished = new ManualResetEvent(false);
            Thread worker = null, reporter = null;
            object result = null;
            RunGuiMethodInThreadPoolCommand command = new RunGuiMethodInThreadPoolCommand(
                delegate(object o) { worker = Thread.CurrentThread; return (int)o * 2; },
                delegate(object sender, WaitCallbackFinishedEventArgs e) { reporter = Thread.CurrentThread; result = e.Result; finished.Set(); },
                mForm);
            Assert.IsTrue(command.Execute(21));
            Assert.IsTrue(finished.WaitOne(10000));
            Assert.AreEqual(42, result);
            Assert.AreSame(mGuiThread, reporter);
            // 21 doubled gives 42, and the method ran on some other thread while the finished
            // callback came on the form's thread.
            Assert.AreNotSame(mGuiThread, worker);
        }
    }
}
