using System;
using System.Collections;

namespace Welrelia.Core.Common
{
	/// <summary>
	/// Eigene Collection. Die Collection kann zeitgleich als gewöhnliche
	/// Collection und als Hashtable benutzt werden. Falls die Collection
	/// ohne Indices benutzt wird, muss beim Hinzufügen auf die
	/// Add-Methode ohne Index referenziert. Bei Zugriff ohne
	/// Index muss die Collection auch ohne Index referenziert werden.
	/// Auf die gleiche Weise mit der Hashtable.
	/// </summary>
	public class ewCollection : System.Collections.CollectionBase
	{
		/// <exclude/>
		public ewCollection() : this(false)
		{
		}
		/// <summary>
		/// Hashtable für den Schnellzugriff
		/// </summary>
		private Hashtable mHT = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Find items that match the given string, but ignore the string's case.
		/// </summary>
		private bool mIgnoreCase = false;
		private int mStartIndex = 1;

		/// <summary>
		/// <para>Initializes a new instance of StringCollection.  Pass in an additional true
		/// parameter to specify that this StringCollection should behave 
		/// case-insensitively.</para>
		/// </summary>
		/// <param name="ignoreCase">
		/// If false, findstring will match items exactly the way Strings usually
		/// work.  With a true, the StringCollection will ignore case in its searches.
		/// </param>
		/// <exclude/>
		public ewCollection(bool ignoreCase)
		{
			this.mIgnoreCase = ignoreCase;
		}

		public ewCollection(bool ignoreCase, bool isZeroBased) : this(ignoreCase)
		{
			if (isZeroBased)
			{
				this.mStartIndex = 0;
			}
			else
			{
				this.mStartIndex = 1;
			}
		}
		/// <summary>
		/// Löscht alle Elemente aus der Collection. Diese Methode löscht
		/// sowohl im Random Zugriff als auch im Index Zugriff.
		/// </summary>
		public void Clear()
		{
			base.Clear();
			this.mHT.Clear();
		}

		/// <summary>
		/// Fügt der Collection ohne Schlüssel ein Objekt hinzu.
		/// </summary>
		/// <param name="data">Objekt, das hinzugefügt wird.</param>
		/// <remarks>
		/// <para>Diese Methode fügt der Collection ein Objekt hinzu.
		/// Das Objekt wird mit der entsprechenden
		/// Indexnummer zugreifbar.</para>
		/// </remarks>
		public void Add(object data)
		{
			List.Add(new ewListEntry(null, data));
		}

		public void AddByIndex(int index, object data)
		{
			List.Insert(index - mStartIndex, new ewListEntry(null, data));
		}

		/// <summary>
		/// Fügt der Collection ein Objekt mit einem Schlüssel (Stringformat) hinzu.
		/// </summary>
		/// <param name="key">Schlüssel des Objektes (Stringformat)</param>
		/// <param name="data">Objekt, das hinzugefügt wird.</param>
		/// <remarks>
		/// <para>Diese Methode fügt der Collection ein Objekt hinzu.
		/// Gleichzeitig wird das Objekt am angegebenen Schlüssel
		/// abgelegt. Auf das Objekt kann dann entweder over den
		/// Schlüssel oder über den Index zugegriffen werden.</para>
		/// </remarks>
		public void Add(string key, object data)
		{
			if (this.IgnoreCase)
			{
				this.mHT.Add(key.ToLower(), data);
				List.Add(new ewListEntry(key.ToLower(), data));
			}
			else
			{
				this.mHT.Add(key, data);
				List.Add(new ewListEntry(key, data));
			}
		}

		/// <summary>
		/// Fügt der Collection ein Objekt mit einem Schlüssel (Objektformat) hinzu.
		/// </summary>
		/// <param name="key">Schlüssel des Objektes (als Objekt)</param>
		/// <param name="data">Objekt, das hinzugefügt wird.</param>
		/// <remarks>
		/// <para>Diese Methode fügt der Collection ein Objekt hinzu.
		/// Gleichzeitig wird das Objekt am angegebenen Schlüssel
		/// abgelegt. Auf das Objekt kann dann entweder über den
		/// Schlüssel oder über den Index zugegriffen werden. Der
		/// Schlüssel kann ein beliebiges Objekt sein.</para>
		/// </remarks>
		public void Add(object key, object data)
		{
			mHT.Add(key, data);
			List.Add(new ewListEntry(key, data));
		}

		/// <summary>
		/// Prüft, ob ein Objekt bereits in der Liste enthalten ist.
		/// </summary>
		public bool ExistsObject(object data)
		{
			foreach (ewListEntry entry in this.List)
			{
				if (object.Equals(entry.Value, data))
				{
					return true;
				}
			}
			return false;

		}

		/// <summary>
		/// Prüft, ob der Schlüssel (als String) bereits in der Collection vorhanden
		/// ist.
		/// </summary>
		/// <param name="key">Schlüssel (String)</param>
		/// <returns>Ja- / Nein-Wert</returns>
		public bool Exists(string key)
		{
			if (this.IgnoreCase)
			{
				return mHT.ContainsKey(key.ToLower());
			}
			else
			{
				return mHT.ContainsKey(key);
			}
		}

		/// <summary>
		/// <para>Function to search the collection for the given item.</para>
		/// </summary>
		/// <param name="key">
		/// Item to search for (search term).  When this collection was created, it was indicated
		/// whether it should be case sensitive or not
		/// </param>
		/// <returns>
		/// <para>Yes/no flag indicating whether the item was found.</para>
		/// </returns>
		/// <remarks>
		/// <para>Can search the StringCollection for the specified string, and report back whether the
		/// string was found or not.  This method does pay attention to whether this StringCollection should
		/// ignore case or not.</para>
		/// </remarks>		
		public bool Exists(string key, bool ignoreCase)
		{
			bool ret = false;

			if (ignoreCase && !IgnoreCase)
			{
				key = key.ToUpper();
				foreach (object entry in mHT.Keys)
				{
					if ((entry is string) && (((string)entry).ToUpper() == key))
					{
						ret = true;
						break;
					}
				}

				return ret;
			}
			else
			{
				return this.Exists(key);
			}
		}

		public bool ExistsIndex(int index)
		{
			return List.Count > index - mStartIndex & index - mStartIndex >= 0;
		}

		/// <summary>
		/// Prüft, ob der Schlüssel (als Objekt) bereits in der Collection vorhanden
		/// ist.
		/// </summary>
		/// <param name="key">Schlüssel (Objekt)</param>
		/// <returns>Ja- / Nein-Wert</returns>
		public bool Exists(object key)
		{
			return mHT.ContainsKey(key);
		}

		/// <summary>
		/// Löscht ein Objekt aus der Collection
		/// </summary>
		/// <param name="data">Objekt, das gelöscht werden soll</param>
		public void RemoveObject(object data)
		{
			foreach (ewListEntry entry in this.List)
			{
				if (object.Equals(entry.Value, data))
				{
					if (entry.Key != null)
					{
						mHT.Remove(entry.Key);
					}
					List.Remove(entry);
					break;
				}
			}
		}

		/// <summary>
		/// Löscht ein Objekt mit dem angegebenen Schlüssel (Stringformat) aus der Collection
		/// </summary>
		/// <param name="key">Schlüssel des Objektes</param>
		public void Remove(string key)
		{
			if (null == key)
			{
				return;
			}
			if (this.IgnoreCase)
			{
				key = key.ToLower();
			}
			object obj = this.mHT[key];
			if (obj != null)
			{
				this.mHT.Remove(key);
				foreach (ewListEntry entry in this.List)
				{
					string entryKey = entry.Key as string;
					string removeKey;
					if (entryKey != null && IgnoreCase)
					{
						entryKey = entryKey.ToLower();
						removeKey = key.ToLower();
					}
					else
					{
						removeKey = key;
					}
					if (entryKey != null && entryKey.Equals(removeKey))
					{
						List.Remove(entry);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Löscht ein Objekt mit dem angegebenen Index.
		/// </summary>
		/// <param name="index">Index des zu löschenden Objektes</param>
		public void RemoveAt(int index)
		{
			ewListEntry entry = (ewListEntry)List[index - mStartIndex];
			List.RemoveAt(index - mStartIndex);
			if (entry.Key != null)
			{
				mHT.Remove(entry.Key);
			}
		}

		/// <summary>
		/// Löscht ein Objekt mit dem angegebenen Schlüssel (Objektformat) aus der Collection
		/// </summary>
		/// <param name="key">Schlüssel des Objektes. Kann Objekt oder String sein.</param>
		public void Remove(object key)
		{
			object obj = this.mHT[key];
			if (obj != null)
			{
				foreach (ewListEntry entry in this.List)
				{
					if (key.Equals(entry.Key))
					{
						List.Remove(entry);
						break;
					}
				}
				this.mHT.Remove(key);
			}
		}

		/// <summary>
		/// Liefert ein Objekt aus der Collection mit dem angegebenen Index. Der Index
		/// beginnt bei 1, außer die Collection wurde 0-basiert angelegt
		/// </summary>
		/// <param name="index">Index des anzufordernden Objektes</param>
		/// <returns>Objekt mit diesem Index</returns>
		public object ItemByIndex(int index)
		{
			return (List[index - mStartIndex] as ewListEntry).Value;
		}

		/// <summary>
		/// Indexer, der ein Objekt aus der Collection mit dem angegebenen Schlüssel (String) liefert.
		/// </summary>
		public object this[string key]
		{
			get
			{
				if (IgnoreCase)
				{
					return (this.mHT[key.ToLower()]);
				}
				else
				{
					return (this.mHT[key]);
				}
			}
			set
			{
				if (IgnoreCase)
				{
					key = key.ToLower();
				}
				if (!ReplaceObject(key, value))
				{
					throw new WelreliaException(CommonError.CouldNotChangeValue, null, key, value);
				}
			}
		}

		/// <summary>
		/// Indexer, der ein Objekt aus der Collection mit dem angegebenen Schlüssel (String) liefert.
		/// </summary>
		public object this[string key, bool ignoreCase]
		{
			get
			{
				if (IgnoreCase || !ignoreCase)
				{
					return (this[key]);
				}
				else
				{
					key = key.ToUpper();
					object result = null;
					foreach (DictionaryEntry entry in mHT)
					{
						if ((entry.Key is string) && (((string)entry.Key).ToUpper() == key))
						{
							result = entry.Value;
							break;
						}
					}
					return result;
				}
			}
		}
		/// <summary>
		/// Indexer, der ein Objekt aus der Collection mit dem angegebenen Schlüssel (Objekt) liefert.
		/// </summary>
		public object this[object key]
		{
			get
			{
				return (mHT[key]);
			}
			set
			{
				if (!ReplaceObject(key, value))
				{
					throw new WelreliaException(CommonError.CouldNotChangeValue, null, key, value);
				}
			}
		}

		private bool ReplaceObject(object key, object item)
		{
			if ((key == null) || (item == null))
			{
				return false;
			}
			foreach (ewListEntry entry in List)
			{
				if ((entry.Key != null) && entry.Key.Equals(key))
				{
					if (mHT[key] != null)
					{
						entry.Value = item;
						mHT[key] = item;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// liefert True, falls die Stringsuche ohne Berücksichtigung
		/// von Groß- und Kleinschreibung erfolgt.
		/// </summary>
		public bool IgnoreCase
		{
			get { return mIgnoreCase; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new ewEnumerator(List);
		}
		public System.Collections.IEnumerator GetDictionaryEnumerator()
		{
			return new ewDictionaryEnumerator(this);
		}

		public new int Count => base.Count;

		#region ewDictionaryEnumerator Inner Class

		/// <summary>
		/// An IEnumerator to simulate the BCL implementation. Returns all of the values stored in the 
		/// ewCollection implementation, or all of the Key/Value pairs in the case of the 
		/// IDictionaryEnumerator.
		/// </summary>
		/// <exclude/>

		private class ewDictionaryEnumerator : IEnumerator
		{
			private IList list;
			private int index;
			private object currentElement;

			internal ewDictionaryEnumerator(System.Collections.IList list)
			{
				this.list = list;
				index = -1;
				currentElement = list;
			}

			public virtual bool MoveNext()
			{
				if (index < list.Count - 1)
				{
					index++;
					currentElement = list[index];
					return true;
				}

				currentElement = list;
				index = list.Count;
				return false;
			}

			public object Current
			{
				get
				{
					object element = currentElement;

					if (element == list)
					{
						if (index == -1)
						{
							throw new WelreliaException(CommonError.EnumerationHasNotBeenStarted, null);
						}
						else
						{
							throw new WelreliaException(CommonError.EnumerationHasAlreadyEnded, null);
						}
					}

					return new DictionaryEntry(((ewListEntry)element).Key, ((ewListEntry)element).Value);
				}
			}

			public void Reset()
			{
				currentElement = list;
				index = -1;
			}
		}
		#endregion

		#region ewEnumerator Inner Class

		/// <summary>
		/// An IEnumerator to simulate the BCL implementation. Returns all of the values stored in the 
		/// ewCollection implementation, or all of the Key/Value pairs in the case of the 
		/// IDictionaryEnumerator.
		/// </summary>
		/// <exclude/>
		private class ewEnumerator : IEnumerator
		{
			private IList list;
			private int index;
			private object currentElement;

			internal ewEnumerator(IList list)
			{
				this.list = list;
				index = -1;
				currentElement = list;
			}

			public virtual bool MoveNext()
			{
				if (index < list.Count - 1)
				{
					index++;
					currentElement = list[index];
					return true;
				}

				currentElement = list;
				index = list.Count;
				return false;
			}

			public object Current
			{
				get
				{
					object element = currentElement;

					if (element == list)
					{
						if (index == -1)
						{
							throw new WelreliaException(CommonError.EnumerationHasNotBeenStarted, null);
						}
						else
						{
							throw new WelreliaException(CommonError.EnumerationHasAlreadyEnded, null);
						}
					}

					return ((ewListEntry)element).Value;
				}
			}

			public void Reset()
			{
				currentElement = list;
				index = -1;
			}
		}
		#endregion

		#region sgListEntry Inner Class

		/// <summary>
		/// Get and Set methods for a single element in our StringCollection. This single 
		/// element contains a string, optionally associated with another string if this was
		/// inserted as a key/value pair.
		/// </summary>
		/// <exclude/>
		private class ewListEntry
		{
			private object mKey;
			private object mValue;

			/// <exclude/>
			public ewListEntry(object key, object val)
			{
				mKey = key;
				mValue = val;
			}

			/// <exclude/>
			public object Key
			{
				get { return mKey; }
			}

			/// <exclude/>
			public object Value
			{
				get { return mValue; }
				set { mValue = value; }
			}
		}
		#endregion //sgListEntry Class
	}
}
