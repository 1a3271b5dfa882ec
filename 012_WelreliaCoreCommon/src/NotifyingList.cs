//***************************************************************************************
//	Generic notifying List class which fires an event whenever the list's
//	behavior gets modified. It can be useful for databinding purposes. 
//	Example usage:
//
//			 NotifyingList<ScreenListItem> items = new NotifyingList<ScreenListItem>();
//			 items.ListChangedEvent += new NotifyingList<ScreenListItem>.
//							  			ListChangedEventHandler(items_eventhandler); 
//***************************************************************************************

//***************************************************************************************
using Welrelia.Core.Common;

#region Using directives

using System.Collections;
using System.Collections.Generic;

#endregion

namespace  Welrelia.Core.Common
{
    /// <summary>
    /// Wraps a private List&lt;T&gt; and forwards every IList&lt;T&gt; member to it. Each mutating
    /// member (Add, Insert, the indexer setter, RemoveAt, Remove and Clear) first changes the inner
    /// list and then calls a private per-operation hook, and every hook funnels into OnListChanged,
    /// which raises ListChangedEvent with empty event args. Reads, searches, copying and
    /// enumeration pass straight through and raise nothing. Handlers therefore always see the list
    /// already in its new state, but are not told which operation ran or which item changed.
    /// </summary>
    public class NotifyingList<T>: IList<T>
    {
         /// <summary>
         /// Delegate to handle the list changed event custom to the list.
         /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        public delegate void ListChangedEventHandler(object sender, System.EventArgs ea);

        /// <summary>
        /// handler to handle list changed
        /// </summary>
        public event ListChangedEventHandler ListChangedEvent;
        
        /// <summary>
        /// list used
        /// </summary>
        private List<T> mList;

        /// <summary>
        /// default constructor
        /// </summary>
        public NotifyingList() 
         {
            // The inner list is created only here, so every member below can use it directly, and
            // a new wrapper always starts empty.
            mList = new List<T>();
         }

        /// <summary>
        /// raises list changed event for insert operation
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void OnItemInserted(int index, T item)
        {
            // Like every other hook, this only forwards to OnListChanged, so subscribers receive
            // the same empty notification for any kind of change.
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event for add operation
        /// </summary>
        /// <param name="item"></param>
        private void OnItemAdded(T item)
        {
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event for remove operation
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void OnItemRemovedAt(int index, T item)
        {
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event for remove operation
        /// </summary>
        /// <param name="item"></param>
        private void OnItemRemoved(T item)
        {
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event for replace operation
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        private void OnItemReplaced(int index, T value)
        {
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event for clear operation
        /// </summary>
        private void OnListCleared()
        {
            OnListChanged();
        }

        /// <summary>
        /// raises list changed event 
        /// </summary>
        private void OnListChanged()
        {
            // With no subscribers the delegate is null, so this check skips the call instead of
            // throwing a NullReferenceException.
            if(ListChangedEvent != null)
            {
                // Handlers run synchronously on the caller's thread after the change has been
                // applied, so an exception thrown by a handler comes out of the Add, Insert or
                // other mutating call even though the list has already changed.
                ListChangedEvent(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        ///  generic type implementation of IndexOf
        /// </summary>
        /// <param name="item">element to get index from list</param>
        /// <returns>an index if successul else -1</returns>
        public int IndexOf(T item)
        {
            // Returns the position of the first element that compares equal under the default
            // equality comparer, for example 0 for the first item in [a, b, a].
            return mList.IndexOf(item);
        }
        
        /// <summary>
        /// generic type implementation of Insert
        /// </summary>
        /// <param name="index">index at which T is to be added</param>
        /// <param name="item">T object to be inserted</param>
        public void Insert(int index, T item)
        {
            // If the index is below 0 or above Count, this throws before any event is raised; an
            // index equal to Count appends the item.
            mList.Insert(index, item);
            OnItemInserted(index, item);
        }

        /// <summary>
        /// generic type implementation of RemoveAt
        /// </summary>
        /// <param name="index">index at which T is to be removed</param>
        public void RemoveAt(int index)
        {
            // Reading the element first captures it for the hook and makes a bad index throw
            // before anything is removed or any notification is sent.
            T tRemoved = mList[index];
            mList.RemoveAt(index);
            OnItemRemovedAt(index, tRemoved);
        }

        /// <summary>
        /// generic type implementation of Indexer (get and set)
        /// </summary>
        /// <param name="index">index for the T to retreive</param>
        /// <returns>T object at that index</returns>
        public T this[int index]
        {
            get
            {
                return mList[index];
            }
            set
            {
                // Assigning a value equal to the current one still counts as a replacement and
                // raises the event.
                mList[index] = value;
                OnItemReplaced(index, value);
            }
        }
        
        /// <summary>
        /// generic type implementation of Add
        /// </summary>
        /// <param name="item">T object to be added</param>
        public void Add(T item)
        {
            mList.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// generic type implementation of Clear
        /// </summary>
        public void Clear()
        {
            // The notification is raised even when the list was already empty.
            mList.Clear();
            OnListCleared();
        }

        /// <summary>
        /// generic type implementation of Contains
        /// </summary>
        /// <param name="item">object to check</param>
        /// <returns>true if present else false</returns>
        public bool Contains(T item)
        {
            return mList.Contains(item);
        }

        /// <summary>
        /// generic type implementation of CopyTo
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            // Throws if the items do not fit after arrayIndex; for example, 3 items, an array of
            // length 4 and arrayIndex 2 leave only 2 slots, so the call fails.
            mList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// generic type implementation of Count
        /// </summary>
        public int Count
        {
           get { return mList.Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get
            {
                bool retVal = false;

                // Reports the inner list's value, which is false for List<T>, so callers treat
                // this wrapper as writable.
                ICollection<T> list = mList;
                if(list != null)
                {
                    retVal = list.IsReadOnly;
                }

                return retVal;
            }
        }

        /// <summary>
        /// generic implemenation of Remove
        /// </summary>
        /// <param name="item">object to be removed</param>
        /// <returns>true if remove else false</returns>
        public bool Remove(T item)
        {
            // Only the first equal element is removed, and the event is raised whether or not a
            // match was found; removing a missing item returns false but still notifies.
            bool returnValue = mList.Remove(item);
            OnItemRemoved(item);
            return returnValue;
        }

        /// <summary>
        /// generic implemenation of GetEnumerator
        /// </summary>
        /// <returns>an enumerator</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Returns the inner list's enumerator, which throws InvalidOperationException if the
            // list changes during a foreach, including changes made by a ListChangedEvent handler.
            return mList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerator retVal = null;

            // Non-generic enumeration uses the same inner list, so both forms of foreach see the
            // same items in the same order.
            IEnumerable inumerable = mList;
            if(inumerable != null)
            {
                retVal = inumerable.GetEnumerator();
            }

            return retVal;
        }
    }
}
