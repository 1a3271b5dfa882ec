using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Threading;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Collections
{
    public class ObservableDictionary<TKEY, TVALUE> : Dictionary<TKEY, TVALUE>
    {
        #region event handling
        /// <summary>
        /// Occurs when [CollectionChanged]
        /// </summary>
        public event NotifyCollectionChangedEventHandler DictionaryChanged;

        public new void Add(TKEY key, TVALUE value)
        {
            base.Add(key, value);

            OnDictionaryChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKEY, TVALUE>(key, value)));
        }

        public new bool Remove(TKEY key)
        {
            // save the value
            TVALUE value;
            TryGetValue(key, out value);

            // remove the value
            if (base.Remove(key))
            {
                // inform listeners
                OnDictionaryChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKEY, TVALUE>(key, value)));
                return true;
            }

            return false;
        }

        public new void Clear()
        {
            // we sadly need the values
            List<KeyValuePair<TKEY, TVALUE>> lstChangedItems = new List<KeyValuePair<TKEY, TVALUE>>();
            foreach (TKEY key in Keys)
                lstChangedItems.Add(new KeyValuePair<TKEY, TVALUE>(key, this[key]));

            // remove it
            base.Clear();

            // inform listeners
            OnDictionaryChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, lstChangedItems));
        }

        /// <summary>
        /// This function is called if a property changed and executes this event - always in the GUI-Thread
        /// </summary>
        /// <param name="args">Arguments.</param>
        protected void OnDictionaryChanged(NotifyCollectionChangedEventArgs args)
        {
            // done?
            if (DictionaryChanged == null) return;

            // get all Invocations from Event
            Delegate[] delegates = DictionaryChanged.GetInvocationList();

            // for every pair we try to call in GUI-Thread
            foreach (NotifyCollectionChangedEventHandler currentHandler in delegates)
            {
                DispatcherObject dispatcherObject = currentHandler.Target as DispatcherObject;

                // dont need to call in GUI-Thread
                if (dispatcherObject != null && !dispatcherObject.CheckAccess())
                    dispatcherObject.Dispatcher.Invoke(
                    DispatcherPriority.DataBind,
                     currentHandler, this, args);
                else
                    currentHandler(this, args);
            }

        #endregion
        }
    }
}
