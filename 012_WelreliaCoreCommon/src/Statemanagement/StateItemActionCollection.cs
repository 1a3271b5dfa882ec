/*
 * Typed collection of StateItemAction objects on top of CollectionBase that stamps each added item
 * with the ID of the owning state item. Add, Insert, AddRange and the indexer setter set the
 * item's ParentID to the stored ID, and Remove resets it to 0. The nested enumerator wraps the
 * base list's enumerator and casts each element, giving typed foreach loops.
 */
using System;
using System.Collections;

namespace Welrelia.Core.Common.Statemanagement
{
    [Serializable]
    public class StateItemActionCollection : CollectionBase
    {
        /// <summary>
        /// Copied once in the constructor and stays 0 when the parent is null; later changes to the
        /// parent's ID are not reflected here.
        /// </summary>
        private int mParentID;

        internal StateItemActionCollection(AbstractStateItem parent)
        {
            if (parent != null)
            {
                this.mParentID = parent.ID;
            }
        }

        public StateItemAction this[int index]
        {
            get { return (StateItemAction)List[index]; }
            // Stamps the newly assigned item; null entries are stored without stamping.
            set
            {
                List[index] = value;
                if (value != null)
                {
                    value.ParentID = this.mParentID;
                }
            }
        }

        public int Add(StateItemAction val)
        {
            if (val != null)
            {
                val.ParentID = this.mParentID;
            }
            return List.Add(val);
        }

        /// <summary>
        /// A null array throws NullReferenceException. Each element passes through Add, so every
        /// non-null element is stamped.
        /// </summary>
        public void AddRange(StateItemAction[] val)
        {
            for (int i = 0; i < val.Length; i++)
            {
                Add(val[i]);
            }
        }

        public void AddRange(StateItemActionCollection val)
        {
            for (int i = 0; i < val.Count; i++)
            {
                Add(val[i]);
            }
        }

        public bool Contains(StateItemAction val)
        {
            return List.Contains(val);
        }

        public void CopyTo(StateItemAction[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(StateItemAction val)
        {
            return List.IndexOf(val);
        }

        public void Insert(int index, StateItemAction val)
        {
            if (val != null)
            {
                val.ParentID = this.mParentID;
            }
            List.Insert(index, val);
        }

        /// <summary>
        /// The new modifier hides CollectionBase.GetEnumerator, so foreach on this type yields
        /// StateItemAction values.
        /// </summary>
        public new StateItemActionEnumerator GetEnumerator()
        {
            return new StateItemActionEnumerator(this);
        }

        /// <summary>
        /// ParentID is cleared before removal, even when the item is not in the list.
        /// </summary>
        public void Remove(StateItemAction val)
        {
            if (val != null)
            {
                val.ParentID = 0;
            }
            List.Remove(val);
        }

        public class StateItemActionEnumerator : IEnumerator
        {
            IEnumerator baseEnumerator;
            IEnumerable temp;
            public StateItemActionEnumerator(StateItemActionCollection mappings)
            {
                // The cast to IEnumerable reaches CollectionBase's own enumerator rather than the
                // typed GetEnumerator above, so constructing this enumerator does not recurse.
                this.temp = (IEnumerable)(mappings);
                this.baseEnumerator = temp.GetEnumerator();
            }

            public StateItemAction Current
            {
                get
                {
                    return ((StateItemAction)(baseEnumerator.Current));
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return baseEnumerator.Current;
                }
            }

            public bool MoveNext()
            {
                return baseEnumerator.MoveNext();
            }

            public void Reset()
            {
                baseEnumerator.Reset();
            }
        }
    }
}
