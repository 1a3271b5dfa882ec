/*
 * Keeps navigable items in one private List<T> and exposes them through IList<T>, with the parent
 * link passed to the AbstractNavigateable base. Nearly every member passes straight through to
 * that list. The list operations are virtual so subclasses can intercept them, but ToArray, ToList
 * and the predicate searches are not. Only RemoveAt adds its own bounds check.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Application.Recovery
{
    public abstract class AbstractNavigateableList<T> : AbstractNavigateable, IList<T> where T : INavigateable
    {
        /// <summary>
        /// Created once with the object and never reassigned here, so every member and every caller
        /// of ToList sees the same storage.
        /// </summary>
        private List<T> mList = new List<T>();
        protected AbstractNavigateableList(INavigateable parent)
            : base(parent)
        {

        }
        public T[] ToArray()
        {
            // Returns a new array, so later changes to the collection do not show in it.
            return mList.ToArray();
        }
        public List<T> ToList()
        {
            // Hands out the internal list itself, so edits made through it bypass any overrides of
            // Add, Insert or Remove.
            return mList;
        }
        #region IList<T> Members

        public virtual int IndexOf(T item)
        {
            return mList.IndexOf(item);
        }

        public virtual void Insert(int index, T item)
        {
            mList.Insert(index, item);
        }

        public virtual void RemoveAt(int index)
        {
            // For a list of 3 items, indexes 0 to 2 pass, while 3 or -1 throws with "Index 3 is
            // out of Range. Nr. of elements: 3".
            if (index >= 0 && index < mList.Count)
            {
                mList.RemoveAt(index);
            }
            else
            {
                throw new IndexOutOfRangeException("Index " + index.ToString() + " is out of Range. Nr. of elements: "+ mList.Count.ToString());
            }
        }

        public virtual T this[int index]
        {
            get
            {
                // Unlike RemoveAt there is no check of its own here, so a bad index throws the
                // list's ArgumentOutOfRangeException.
                return mList[index];
            }
            set
            {
                mList[index] = value;
            }
        }

        #endregion

        #region ICollection<T> Members

        public virtual void Add(T item)
        {
            mList.Add(item);
        }

        public virtual void Clear()
        {
            mList.Clear();
        }

        public virtual bool Contains(T item)
        {
            return mList.Contains(item);
        }

        public virtual void CopyTo(T[] array, int arrayIndex)
        {
            mList.CopyTo(array, arrayIndex);
        }

        public virtual int Count
        {
            get { return mList.Count; }
        }

        public virtual bool IsReadOnly
        {
            // List<T> reports false, so the collection always reads as writable.
            get { return ((IList<T>)mList).IsReadOnly; }
        }

        public virtual bool Remove(T item)
        {
            return mList.Remove(item);
        }

        #endregion

        #region IEnumerable<T> Members

        public virtual IEnumerator<T> GetEnumerator()
        {
            return ((IList<T>)mList).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IList<T>)mList).GetEnumerator();
        }

        #endregion

        public int FindIndex(Predicate<T> match)
        {
            return mList.FindIndex(match);
        }

        public T Find(Predicate<T> match)
        {
            // Returns default(T) when nothing matches, which is null for reference types.
            return mList.Find(match);
        }

        public bool Exists(Predicate<T> match)
        {
            return mList.Exists(match);
        }

        public List<T> FindAll(Predicate<T> match)
        {
            return mList.FindAll(match);
        }
    }
}
