// Replacement of the LinqToXsd runtime (Xml.Schema.Linq): a live list over the container's child elements
// of one name; every change is made on the underlying XElement tree.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Xml.Schema.Linq
{
	public class XTypedList<T> : IList<T> where T : XTypedElement
	{
		readonly XTypedElement container;
		readonly ILinqToXsdTypeManager typeManager;
		readonly XName itemName;

		public XTypedList(XTypedElement container, ILinqToXsdTypeManager typeManager, XName itemName)
		{
			this.container = container;
			this.typeManager = typeManager;
			this.itemName = itemName;
		}

		public static XTypedList<T> Initialize(XTypedElement container, ILinqToXsdTypeManager typeManager, IEnumerable<T> items, XName itemName)
		{
			XTypedList<T> list = new XTypedList<T>(container, typeManager, itemName);
			foreach (T item in items.ToList())
				list.Add(item);
			return list;
		}

		IEnumerable<XElement> Items
		{
			get { return container.Untyped.Elements(itemName); }
		}

		public T this[int index]
		{
			get { return XTypedServices.ToXTypedElement<T>(Items.ElementAt(index), typeManager); }
			set { Items.ElementAt(index).ReplaceWith(XTypedServices.Adopt(value, itemName)); }
		}

		public int Count
		{
			get { return Items.Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public void Add(T item)
		{
			XElement element = XTypedServices.Adopt(item, itemName);
			XElement last = Items.LastOrDefault();
			if (last != null)
				last.AddAfterSelf(element);
			else
				container.InsertInOrder(element);
		}

		public void Insert(int index, T item)
		{
			if (index == Count)
				Add(item);
			else
				Items.ElementAt(index).AddBeforeSelf(XTypedServices.Adopt(item, itemName));
		}

		public int IndexOf(T item)
		{
			int index = 0;
			foreach (XElement element in Items)
			{
				if (element == item.Untyped)
					return index;
				index++;
			}
			return -1;
		}

		public bool Contains(T item)
		{
			return IndexOf(item) >= 0;
		}

		public bool Remove(T item)
		{
			int index = IndexOf(item);
			if (index < 0)
				return false;
			RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			Items.ElementAt(index).Remove();
		}

		public void Clear()
		{
			Items.ToList().ForEach(e => e.Remove());
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			foreach (T item in this)
				array[arrayIndex++] = item;
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach (XElement element in Items.ToList())
				yield return XTypedServices.ToXTypedElement<T>(element, typeManager);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
