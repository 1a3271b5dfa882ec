/*
 * Checks how the two dictionary types report changes: ObservableDictionary raises
 * DictionaryChanged with key-value pairs as the items, and WatchedDictionary calls its add and
 * delete delegates.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Butler.Core.Collections;
using NUnit.Framework;

namespace Butler.Core.Tests
{
    [TestFixture]
    public class CollectionsTests
    {
        [Test]
        public void ObservableDictionaryReportsAddRemoveAndClear()
        {
            var dict = new ObservableDictionary<string, int>();
            var events = new List<NotifyCollectionChangedEventArgs>();
            dict.DictionaryChanged += (s, e) => events.Add(e);

            dict.Add("a", 1);
            Assert.IsTrue(dict.Remove("a"));
            // Removing a missing key returns false and raises no event. The five events are add a,
            // remove a, add b, add c and clear.
            Assert.IsFalse(dict.Remove("a"));
            dict.Add("b", 2);
            dict.Add("c", 3);
            dict.Clear();

            Assert.AreEqual(5, events.Count);
            Assert.AreEqual(NotifyCollectionChangedAction.Add, events[0].Action);
            Assert.AreEqual(new KeyValuePair<string, int>("a", 1), events[0].NewItems[0]);
            Assert.AreEqual(NotifyCollectionChangedAction.Remove, events[1].Action);
            Assert.AreEqual(new KeyValuePair<string, int>("a", 1), events[1].OldItems[0]);
            // Clear raises a single Remove event that carries both remaining pairs.
            Assert.AreEqual(NotifyCollectionChangedAction.Remove, events[4].Action);
            Assert.AreEqual(2, events[4].OldItems.Count);
            Assert.AreEqual(0, dict.Count);
        }

        [Test]
        public void WatchedDictionaryCallsAddAndDeleteWatchers()
        {
            var log = new List<string>();
            var dict = new WatchedDictionary<string, int>((k, v) => log.Add("add " + k + v), (k, v) => log.Add("del " + k + v));

            dict.Add("a", 1);
            Assert.IsTrue(dict.Remove("a"));
            // The failed second remove calls no delete watcher, so the log holds only two entries.
            Assert.IsFalse(dict.Remove("a"));

            CollectionAssert.AreEqual(new[] { "add a1", "del a1" }, log);
        }
    }
}
