/*
 * A lock-guarded list of state items that removes an item by itself once the item raises Handled,
 * unless the item was registered. Registering keeps an item until it is unregistered, and removing
 * a registered item throws. Every change goes through the Protector, and the ItemAdded and
 * ItemRemoved events are raised after the lock is released. Enumeration works on a snapshot, and
 * MergedStateItemList copies the items of other lists in while keeping their registration.
 */
using System;
using System.Collections;
using Welrelia.Core.Common.Threading;
using System.Collections.Generic;
using Welrelia.Core.Common.Statemanagement;

namespace Welrelia.Core.Common.Statemanagement
{
  ///<summary>
  /// A thread-safe list of <see cref="IStateItem"/> objects. Items that are not registered are removed
  /// from the list once they are handled.
  ///</summary>
  [Serializable]
  public class StateItemList : ICollection
  {
    /// <summary>
    /// Occurs when an item is being added to the list
    /// </summary>
    public event StateItemListChangedEventHandler ItemAdded;
    /// <summary>
    /// Occurs when an item was removed
    /// </summary>
    public event StateItemListChangedEventHandler ItemRemoved;

    /// <summary>
    /// Allows duplicates; Add does not check whether an item is already present.
    /// </summary>
    private ArrayList mList = new ArrayList();
    /// <summary>
    /// Items that Handled must not remove; Remove throws for any item in this list.
    /// </summary>
    private ArrayList mRegisteredItems = new ArrayList();
    private Protector mProtector = new Protector(true);

    public StateItemList()
    {

    }

    public Protector Protector
    {
      get { return mProtector; }
    }

    #region Events

    protected virtual void OnItemAdded(StateItemEventArgs e)
    {
      if (ItemAdded != null)
        ItemAdded(this, e);
    }

    protected virtual void OnItemRemoved(StateItemEventArgs e)
    {
      if (ItemRemoved != null)
        ItemRemoved(this, e);
    }
    #endregion

    #region Interface IList

    /// <summary>
    /// Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
    /// </summary>
    public IStateItem this[int index]
    {
      get
      {
        IStateItem result;
        using (Protector.Protect)
          result = (IStateItem)mList[index];
        return result;
      }
    }

    /// <summary>
    /// Adds an item to the list
    /// </summary>
    /// <param name="value"></param>
    public void Add(IStateItem value)
    {
      // The Handled subscription is made inside the lock together with the insert; adding the same
      // item twice subscribes the handler twice.
      using (Protector.Protect)
      {
        mList.Add(value);
        value.Handled += new EventHandler(StateItemHandledEventHandler);
      }
      OnItemAdded(new StateItemEventArgs(value));
    }

    public void AddRange(IStateItem[] values)
    {
      for (int i = 0; i < values.Length; i++)
        Add(values[i]);
    }

    public void AddRange(StateItemList values)
    {
      foreach (IStateItem value in values)
        Add(value);
    }

    public bool Contains(IStateItem value)
    {
      bool result;
      using (Protector.Protect)
        result = mList.Contains(value);

      return result;
    }

    public void CopyTo(Array array, int index)
    {
      using (Protector.Protect)
        mList.CopyTo(array, index);
    }

    public int IndexOf(IStateItem value)
    {
      int result;
      using (Protector.Protect)
        result = mList.IndexOf(value);
      return result;
    }


    #endregion

    #region Interface ICollection

    public int Count
    {
      get
      {
        int result;
        using (Protector.Protect)
          result = mList.Count;
        return result;
      }
    }

    public object SyncRoot
    {
      get
      {
        return mList.SyncRoot;
      }
    }

    public bool IsSynchronized
    {
      get
      {
        return mList.IsSynchronized;
      }
    }

    #endregion

    public bool IsRegistered(IStateItem stateItem)
    {
      bool result;
      using (Protector.Protect)
        result = mRegisteredItems.Contains(stateItem);
      return result;
    }

    /// <summary>
    /// The item is marked registered before it is added, so a Handled raised during the add does
    /// not remove it.
    /// </summary>
    public void Register(IStateItem val)
    {
      using (Protector.Protect)
        mRegisteredItems.Add(val);
      Add(val);
    }

    /// <summary>
    /// Clears the registration first because Remove throws for registered items; the item is then
    /// removed from the list even if it was never registered.
    /// </summary>
    public void Unregister(IStateItem val)
    {
      using (Protector.Protect)
        mRegisteredItems.Remove(val);
      Remove(val);
    }


    public System.Collections.IEnumerator GetEnumerator()
    {
      System.Collections.IEnumerator result;
      // Clones under the lock, so later adds and removes neither change a running enumeration nor
      // invalidate it.
      using (Protector.Protect)
        result = new IStateItemEnumerator(mList.Clone() as ArrayList);
      return result;
    }

    ///<summary>
    /// Enumerates the items of a copy of the list
    ///</summary>
    public class IStateItemEnumerator : IEnumerator
    {

      IEnumerator baseEnumerator;
      IEnumerable temp;

      /// <summary>
      /// Initializes a new instance of the IStateItemEnumerator class using the specified mappings
      /// </summary>
      /// <param name="mappings"></param> 
      public IStateItemEnumerator(ArrayList mappings)
      {
        // Wraps the clone handed in by GetEnumerator; Reset starts again over that same snapshot.
        temp = (IEnumerable)(mappings);
        baseEnumerator = temp.GetEnumerator();
      }

      public IStateItem Current
      {
        get
        {
          return ((IStateItem)(baseEnumerator.Current));
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return (baseEnumerator.Current);
        }
      }

      public bool MoveNext()
      {
        return baseEnumerator.MoveNext();
      }

      bool IEnumerator.MoveNext()
      {
        return baseEnumerator.MoveNext();
      }

      public void Reset()
      {
        baseEnumerator.Reset();
      }

      void IEnumerator.Reset()
      {
        baseEnumerator.Reset();
      }
    }

    #region Item actually does something
    /// <summary>
    /// ArrayList.Remove removes only the first occurrence and does nothing if the item is absent,
    /// but ItemRemoved is raised in both cases.
    /// </summary>
    public void Remove(IStateItem value)
    {
      if (IsRegistered(value))
        throw new InvalidOperationException(WelreliaException.RetrieveErrorText(StateItemListError.RemoveRegisteredStateItemError, new object[0]));
      using (Protector.Protect)
      {
        mList.Remove(value);
        value.Handled -= new EventHandler(StateItemHandledEventHandler);
      }
      OnItemRemoved(new StateItemEventArgs(value));
    }

    /// <summary>
    /// Acts only for a sender that is an IStateItem still in the list and not registered; each of
    /// these checks takes the lock on its own.
    /// </summary>
    private void StateItemHandledEventHandler(object sender, EventArgs e)
    {
      if (sender == null)
        return;
      if (!(sender is IStateItem))
        return;
      
      IStateItem sItem = sender as IStateItem;
      if(!Contains(sItem))
        return;

      if (IsRegistered(sItem))
        return;
      
      Remove(sItem);
    }
    #endregion

    #region delegates

    public delegate void StateItemListChangedEventHandler(object sender, StateItemEventArgs e);

    #endregion
  }

  /// <summary>
  /// This stateItemList is able to merge another stateItemList by the MergeWithList method.
  /// </summary>
  public class MergedStateItemList : StateItemList
  {
     /// <summary>
     /// Source lists already merged, compared by reference, so a list is merged at most once.
     /// </summary>
     private List<StateItemList> mMergedLists;
    
    /// <summary>
    /// Initializes a new instance of the MergedStateItemlist class
    /// </summary>
    public MergedStateItemList()
    {
      mMergedLists = new List<StateItemList>();
    }
    
    ///<summary>
    /// Merges the content of the sourceList into this stateItemList. Items registered in the sourceList
    /// are registered in this list as well. A list that was merged before is ignored.
    ///</summary>
    ///<param name="sourceList">The sourceList containing all items which should get part of this list</param>
    ///<exception cref="ArgumentNullException">The given sourceList is null</exception>
    public void MergeWithList(StateItemList sourceList)
    {
      if (sourceList == null)
        throw new ArgumentNullException("sourceList");

      if (mMergedLists.Contains(sourceList))
        return;
      mMergedLists.Add(sourceList);

      // Only items present now are copied; items added to sourceList later are not.
      lock(sourceList.SyncRoot)
      {
        foreach (IStateItem aStateItem in sourceList)
        {
          AddStateItemFromSourceList(aStateItem, sourceList);
        }
      }
    }

    private void AddStateItemFromSourceList(IStateItem stateItem, StateItemList sourceList)
    {
      if( stateItem ==null || sourceList == null)
        return;
      
      // Keeps the source's registration: registered items are registered here too, and the others
      // are plain adds that Handled can remove.
      if (sourceList.IsRegistered(stateItem))
        Register(stateItem);
      else
        Add(stateItem);
    }
  }
}
