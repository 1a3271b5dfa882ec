/*
 * Tests the core building blocks: lock counting and exclusive locks between objects, and composed
 * conditions with the operations they trigger. It also tests a command use case gated by a
 * condition, a wrapper that turns a command's exception into an event, and a list that signals
 * every change. Small nested classes supply a lockable object, a condition with a settable result,
 * a command that logs or throws, and a target whose property an operation sets.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Welrelia.Core.Common.Conditions;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class CoreTests
    {
        private class Provider : AbstractLockProvider
        {
        }

        private class Flag : Condition
        {
            public bool Value;

            /// <summary>
            /// Calls the success or failure update to match Value, so any operations attached to
            /// the condition run, and then returns Value as the result.
            /// </summary>
            protected override bool CheckInternal()
            {
                if (Value)
                {
                    UpdateObjectsConditionSuccesful();
                }
                else
                {
                    UpdateObjectsConditionFailed();
                }
                return Value;
            }
        }

        private class Command : ICommand
        {
            public List<string> Log;
            public string Name;
            public bool Result = true;

            public bool Execute()
            {
                // The name "throws" makes Execute throw instead of logging, which the wrapper test
                // relies on.
                if (Name == "throws")
                {
                    throw new InvalidOperationException(Name);
                }
                Log.Add(Name);
                return Result;
            }
        }

        /// <summary>
        /// Public, with a settable Text property, so that an update operation can set it by name.
        /// </summary>
        public class Target
        {
            public string Text { get; set; }
        }

        [Test]
        public void LocksCountMultipleLocksAndReleaseThroughTheLocker()
        {
            Provider resource = new Provider();
            Provider owner = new Provider();
            // The same owner locks twice, so one UnLock still leaves it holding a lock.
            // UnlockAllLockedObjects on the owner's own Locks then releases the rest, after which
            // another UnLock fails.
            Assert.IsTrue(resource.Locks.Lock(owner, true));
            Assert.IsTrue(resource.Locks.Lock(owner, true));
            LocksList list = new LocksList { resource.Locks };
            Assert.IsTrue(list.IsLocked(owner));
            Assert.IsFalse(list.IsLocked(new object()));

            Assert.IsTrue(resource.Locks.UnLock(owner));
            Assert.IsTrue(resource.Locks.IsLockedByObject(owner));
            owner.Locks.UnlockAllLockedObjects();
            Assert.IsFalse(resource.Locks.IsLocked);
            Assert.IsFalse(resource.Locks.UnLock(owner));
        }

        [Test]
        public void ExclusiveLocksRefuseASecondLocker()
        {
            Provider resource = new Provider();
            // An exclusive lock holds one locker at a time: second is refused until first has
            // unlocked.
            ExclusiveLocks locks = new ExclusiveLocks(resource, null, null);
            object first = new object(), second = new object();
            Assert.IsTrue(locks.Lock(first));
            Assert.IsFalse(locks.Lock(second));
            Assert.IsTrue(locks.UnLock(first));
            Assert.IsTrue(locks.Lock(second));
        }

        [Test]
        public void ComposedConditionsRunTheirOperations()
        {
            Flag yes = new Flag { Value = true };
            Flag no = new Flag { Value = false };
            // The And of true and false fails, which runs its failed operation and sets
            // target.Text to "failed".
            AndCondition and = new AndCondition();
            and.Add(yes);
            and.Add(no);
            Target target = new Target();
            and.ConditionFailedOperations.Add(new UpdateObjectOperation(target, "Text", "failed"));
            Assert.IsFalse(and.Check());
            Assert.AreEqual("failed", target.Text);

            // One member is true, so PartFulfilled is set. With a negated true condition as
            // ChildCondition, the Or as a whole is expected to be false.
            OrCondition or = new OrCondition();
            or.Add(new Flag { Value = false });
            or.Add(new Flag { Value = true });
            or.ChildCondition = new NegatedCondition(new Flag { Value = true });
            Assert.IsFalse(or.Check());
            Assert.IsTrue(or.PartFulfilled);
            Assert.IsTrue(new NegatedCondition(new Flag { Value = false }).Check());
        }

        [Test]
        public void UseCaseFollowsItsConditionAndStopsAtAFailedCommand()
        {
            List<string> log = new List<string>();
            Flag allowed = new Flag { Value = false };
            // The name gets a fresh GUID, so each run builds a use case under a name it has not
            // used before.
            ExecuteCommandUseCase useCase = new ExecuteCommandUseCase("UseCase" + Guid.NewGuid(), new ICommand[]
            {
                new Command { Log = log, Name = "one" },
                new Command { Log = log, Name = "two", Result = false },
                new Command { Log = log, Name = "three" }
            });
            useCase.Condition = allowed;
            // While the condition is false, no command runs. Once the condition turns true and is
            // checked again, the use case becomes executable and runs "one" and "two". It stops
            // because "two" returns false, so "three" never runs.
            Assert.IsFalse(useCase.Execute());
            Assert.IsEmpty(log);

            allowed.Value = true;
            allowed.Check();
            Assert.IsTrue(useCase.Executable);
            Assert.IsFalse(useCase.Execute());
            CollectionAssert.AreEqual(new[] { "one", "two" }, log);
        }

        [Test]
        public void ExceptionWrapperCommandRaisesTheException()
        {
            Exception raised = null;
            EventHandler<ExceptionEventArgs> handler = delegate(object sender, ExceptionEventArgs e) { raised = e.Exception; };
            // ExceptionRaised is static, so the handler is removed in finally to keep it from
            // seeing other tests' exceptions.
            ExceptionProcessing.ExceptionRaised += handler;
            try
            {
                Assert.IsFalse(new ExceptionWrapperCommand(new Command { Name = "throws" }).Execute());
            }
            finally
            {
                ExceptionProcessing.ExceptionRaised -= handler;
            }
            Assert.IsInstanceOf<InvalidOperationException>(raised);
        }

        [Test]
        public void NotifyingListRaisesOnEveryChange()
        {
            NotifyingList<int> list = new NotifyingList<int>();
            int changes = 0;
            list.ListChangedEvent += delegate { changes++; };
            list.Add(1);
            list.Insert(0, 2);
            list[1] = 3;
            list.Remove(2);
            list.RemoveAt(0);
            list.Add(4);
            list.Clear();
            // Each of the seven changing calls raises one event: Add, Insert, the indexer set,
            // Remove, RemoveAt, Add and Clear.
            Assert.AreEqual(7, changes);
            Assert.AreEqual(0, list.Count);
        }
    }
}
