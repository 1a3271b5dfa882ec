/*
 * Wraps a private Dictionary and calls the optional add and delete watchers given to the
 * constructor when an entry is added or removed; lookups pass straight through.
 */
using System.Collections.Generic;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Collections
{
	public class WatchedDictionary<TKEY,  T>
	{
		public delegate void Watcher(TKEY key,T Value);
		private Watcher mAdd;
		private Watcher mDelete;

		private Dictionary<TKEY, T> mDictionary = new Dictionary<TKEY, T>();

		public WatchedDictionary(Watcher OnAdd,Watcher OnDelete)
		{
			mAdd = OnAdd;
			mDelete = OnDelete;
		}

		public void Add(TKEY key,T value)
		{
			mDictionary.Add(key, value);
			// The add watcher runs only after the insert succeeds, so a duplicate key throws
			// before any watcher is called.
			if (mAdd != null)mAdd(key, value);
		}

		public T this[TKEY key]
		{
			get { return mDictionary[key]; }
		}

        public bool ContainsKey(TKEY key)
        {
            return mDictionary.ContainsKey(key);
        }

		public bool Remove(TKEY key)
		{
			// The delete watcher runs before removal so it still sees the stored value; for a
			// missing key no watcher runs and false is returned.
			if (mDelete != null && mDictionary.ContainsKey(key)) mDelete(key, mDictionary[key]);
			return mDictionary.Remove(key);
		}

        public Dictionary<TKEY, T>.KeyCollection Keys
        {
            get { return mDictionary.Keys; }
        }

        public Dictionary<TKEY, T>.ValueCollection Values
        {
            get { return mDictionary.Values; }
        }

	
	}
}
