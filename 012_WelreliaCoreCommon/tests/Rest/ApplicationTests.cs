/*
 * Tests application services that work through static or singleton state: the persistence manager,
 * parent navigation, the Mediator broadcast and the ObjectWatcher registry. The persistence test
 * swaps in a stub ApplicationInfo and restores the previous one in finally, because Load changes
 * flags on that shared instance. The watcher test counts relative to the number of objects already
 * registered, since the registry outlives each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using NUnit.Framework;
using Welrelia.Core.Common.Application.Persistance;
using Welrelia.Core.Common.Application.Persistance.Interfaces;
using Welrelia.Core.Common.Application.Recovery;

namespace Welrelia.Core.Common.Tests.Rest
{
    /// <summary>
    /// Persistence, navigation, Mediator and ObjectWatcher.
    /// </summary>
    [TestFixture]
    public class ApplicationTests
    {
        /// <summary>
        /// The smallest concrete ApplicationInfo: a fixed motion mode and empty build hooks, so
        /// that persistence can run without a real application.
        /// </summary>
        private class TestApplicationInfo : ApplicationInfo
        {
            public override bool NoInitNeeded { get; set; }
            public override ApplicationState CurrentApplicationState { get; set; }
            public override MachineOperationState CurrentMachineOperationState { get; set; }
            public override MotionMode GetMotionMode(object o) { return MotionMode.Normal; }
            public override void AfterApplicationBuild() { }
        }

        [DataContract]
        public class CounterData : IPersistableData
        {
            [DataMember]
            public int Count;
        }

        [DataContract]
        public class Counter : AbstractPersistable<CounterData>
        {
            /// <summary>
            /// Static so that the test can reach the instance created by Load, which
            /// AfterDeserialization stores here.
            /// </summary>
            public static Counter Loaded;
            public bool Prepared;

            public override void BeforeSerialization() { Prepared = true; }
            public override void AfterDeserialization() { Loaded = this; }
        }

        [Test]
        public void PersistanceManagerSavesAndLoadsRegisteredObjects()
        {
            ApplicationInfo previous = ApplicationInfo.Instance;
            ApplicationInfo.Instance = new TestApplicationInfo();
            // A unique temp file, so runs cannot collide. It is deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), "Persistance_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Counter counter = new Counter();
                counter.Data = new CounterData();
                counter.Data.Count = 42;
                PersistanceManager.Instance.AddIPersistable(counter);

                PersistanceManager.Instance.Save(file);
                // Save must call BeforeSerialization on each registered object.
                Assert.IsTrue(counter.Prepared);
                PersistanceManager.Instance.Load(file);

                // Load builds a new Counter from the file instead of refilling the registered one.
                Assert.AreNotSame(counter, Counter.Loaded);
                Assert.AreEqual(42, Counter.Loaded.Data.Count);
                // Loading must leave the loaded-racks flag set and the currently-loading flag
                // cleared.
                Assert.IsTrue(ApplicationInfo.Instance.UsingLoadedRacksAndTubes);
                Assert.IsFalse(ApplicationInfo.Instance.CurrentlyLoadingRacksAndTubes);
            }
            finally
            {
                ApplicationInfo.Instance = previous;
                File.Delete(file);
            }
        }

        private class Node : AbstractNavigateable
        {
            public Node(INavigateable parent) : base(parent) { }
        }

        [Test]
        public void NavigateableListsAncestorsAndRemembersLastParent()
        {
            Node root = new Node(null);
            Node middle = new Node(root);
            Node leaf = new Node(middle);

            // Ancestors are listed nearest first, up to the root.
            CollectionAssert.AreEqual(new INavigateable[] { middle, root }, leaf.GetAncestors());
            Assert.IsTrue(root.IsRoot);

            leaf.NavParent = null;
            Assert.IsTrue(leaf.IsRoot);
            // Clearing NavParent makes the node a root but keeps the type name of the parent it
            // had.
            Assert.AreEqual("Node", leaf.LastParentTypeName);
        }

        public class Listener : IMediator
        {
            public List<object> Calls = new List<object>();
            public void MediatorCallback(object sender) { Calls.Add(sender); }
        }

        [Test]
        public void MediatorBroadcastsEveryTime()
        {
            Listener listener = new Listener();
            Mediator<Listener>.Register(listener);
            // Registering the same listener twice must not make it receive each broadcast twice.
            Mediator<Listener>.Register(listener);

            Mediator<Listener>.InvokeAll("first");
            Mediator<Listener>.InvokeAll("second");

            CollectionAssert.AreEqual(new object[] { "first", "second" }, listener.Calls);
        }

        private class Watched
        {
        }

        [Test]
        public void ObjectWatcherCountsRegisteredInstances()
        {
            // Taken before registering, because earlier tests may already have registered objects.
            int registered = ObjectWatcher.NumberOfRegisteredObjects;
            Watched watched = new Watched();

            ObjectWatcher.Register(watched);
            // A null registration is ignored, so the count grows by one only.
            ObjectWatcher.Register(null);

            Assert.AreEqual(registered + 1, ObjectWatcher.NumberOfRegisteredObjects);
            Assert.AreEqual(1, ObjectWatcher.InstanceTypeInfos[typeof(Watched)].InstancesAlive);
            // The newest entry sits at the last index and holds the object through a weak-style
            // Reference.Target.
            Assert.AreSame(watched, ObjectWatcher.GetObjectInfo(ObjectWatcher.NumberOfRegisteredObjects - 1).Reference.Target);
        }
    }
}
