/*
 * Checks that AsyncExecutionCommandWrapper runs the wrapped command so that its DoneEvent fires. A
 * barrier shared by the event handler and the test method keeps the assertion from running before
 * the handler has set the flag.
 */
using NUnit.Framework;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class AsyncExecutionCommandWrapperTestCase
    {
        private class AsyncTestCommand : ICommand
        {
            public delegate void DoneDelegate();
            public event DoneDelegate DoneEvent;

            public bool Execute()
            {
                if (DoneEvent != null)
                    DoneEvent();
                return true;
            }
        }

        [SetUp]
        protected void Init()
        {
        }

        [TearDown]
        protected void Discard()
        {
        }


        [Test]
        public void TestExecute()
        {
            AsyncTestCommand cd = new AsyncTestCommand();
            SimpleCyclicBarrier barrier = new SimpleCyclicBarrier(2);
            bool eventfired = false;
            // The 2 given to the barrier matches the two Await calls: this one in the handler and
            // the one on the test thread below.
            cd.DoneEvent += delegate()
            {
                eventfired = true;
                barrier.Await();
            };

            AsyncExecutionCommandWrapper acd = new AsyncExecutionCommandWrapper(cd);
            acd.Execute();

            barrier.Await();


            Assert.IsTrue(eventfired, "no event fired on enque of object");
        }

    }
}
