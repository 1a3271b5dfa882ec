/*
 * Tests the state items. A value change must copy the enum member's attributes onto the item,
 * raise PropertyChanged and then StateChanged, and stamp the time. Trace items must record each
 * change in order, and a state list must drop handled items unless they were registered. Lamp
 * supplies the attributes: Broken carries a type, an information text and a description, while Off
 * carries a description only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Welrelia.Core.Common.Statemanagement;

namespace Welrelia.Core.Common.Tests
{
    public enum Lamp
    {
        [StateItemDescription("lamp is off")]
        Off,
        [StateItemType(StateItemType.Exception)]
        [StateItemInformation("bulb broken")]
        [StateItemDescription("lamp failed")]
        Broken
    }

    [TestFixture]
    public class StateItemTests
    {
        [Test]
        public void AValueChangeStampsCopiesTheAttributesAndRaises()
        {
            GenericStateItem<Lamp> item = new GenericStateItem<Lamp>();
            List<string> events = new List<string>();
            // Property changes and state changes go into one list, so their relative order can be
            // checked.
            item.PropertyChanged += (s, e) => events.Add(e.PropertyName);
            item.StateChanged += (s, e) => events.Add("StateChanged:" + item.Description);

            // The first change copies the three attributes. Their property events may come in any
            // order, which is why AreEquivalent is used, and StateChanged follows once Description
            // already reads "lamp failed".
            item.Value = Lamp.Broken;
            DateTime stamp = item.Modified;
            // Setting the same value again must raise nothing: the list ends with exactly four
            // entries.
            item.Value = Lamp.Broken;

            Assert.AreEqual(Lamp.Broken, item.Value);
            Assert.That(stamp, Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
            Assert.AreEqual(StateItemType.Exception, item.StateItemType);
            Assert.AreEqual("bulb broken", item.Information);
            CollectionAssert.AreEquivalent(new[] { "StateItemType", "Information", "Description" }, events.Take(3));
            CollectionAssert.AreEqual(new[] { "StateChanged:lamp failed" }, events.Skip(3));
        }

        [Test]
        public void AValueTypeItemReadsItsDefaultBeforeAnyValue()
        {
            // Before any assignment, the item reads default(T).
            Assert.AreEqual(Lamp.Off, new GenericStateItem<Lamp>().Value);
            Assert.AreEqual(0, new GenericTraceStateItem<int>().Value);
        }

        [Test]
        public void TraceItemsKeepTheChangesInOrder()
        {
            GenericTraceStateItem<Lamp> item = new GenericTraceStateItem<Lamp>();
            item.Value = Lamp.Broken;
            item.Value = Lamp.Off;

            string[] changes = item.TraceItems.Select(t => t.ChangedProperty + "=" + t.Value).ToArray();
            // Switching to Broken records the three attributes and then the value. Switching to
            // Off records only Description, since Off has no type or information attribute, and
            // then the value.
            CollectionAssert.AreEquivalent(new[] { "StateItemType=Broken", "Information=Broken", "Description=Broken" }, changes.Take(3));
            CollectionAssert.AreEqual(new[] { "Value=Broken", "Description=Off", "Value=Off" }, changes.Skip(3));
        }

        [Test]
        public void AHandledItemLeavesTheListUnlessRegistered()
        {
            StateItemList list = new StateItemList();
            ExceptionStateItem plain = new ExceptionStateItem(new InvalidOperationException("x"));
            ExceptionStateItem registered = new ExceptionStateItem(null);
            List<IStateItem> removed = new List<IStateItem>();
            list.ItemRemoved += (s, e) => removed.Add(e.StateItem);
            list.Add(plain);
            list.Register(registered);

            // Handling removes the plain item from the list and raises ItemRemoved, while the
            // registered item stays.
            plain.OnHandled();
            registered.OnHandled();

            Assert.IsFalse(list.Contains(plain));
            Assert.IsTrue(list.Contains(registered));
            CollectionAssert.AreEqual(new[] { plain }, removed);
            // A registered item cannot be removed directly; only Unregister takes it out, which
            // leaves the list empty.
            Assert.Throws<InvalidOperationException>(() => list.Remove(registered));
            list.Unregister(registered);
            Assert.AreEqual(0, list.Count);
            // The description is the exception's message, and an item made from null reports no
            // exception.
            Assert.AreEqual("x", plain.Description);
            Assert.IsTrue(plain.ExceptionOccured);
            Assert.IsFalse(registered.ExceptionOccured);
        }
    }
}
