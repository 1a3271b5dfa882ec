/*
 * Event data for a collection of IPropertyChange items. It identifies the affected entry either by
 * the item itself or by its index, and it can also carry the PropertyChangedEventArgs of the
 * change that raised the event.
 */
using System;
using Welrelia.Core.Common;

namespace Welrelia.Core.Common
{
    public class GenericIPropertyChangeCollectionEventArgs : EventArgs
    {
        private IPropertyChange _item = null;
        private System.ComponentModel.PropertyChangedEventArgs _propertyChangedEventArgs = null;
        /// <summary>
        /// -1 means that no index was given. The item constructors leave it at -1 and the index
        /// constructors leave _item null, so a handler reads whichever one the raiser supplied.
        /// </summary>
        private int _itemIndex = -1;

        public GenericIPropertyChangeCollectionEventArgs(IPropertyChange item) : this(item, null)
        { }

        public GenericIPropertyChangeCollectionEventArgs(IPropertyChange item, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            _item = item;
            _propertyChangedEventArgs = propertyChangedEventArgs;
        }

        public GenericIPropertyChangeCollectionEventArgs(int itemIndex) : this(itemIndex, null)
        {
            _itemIndex = itemIndex;
        }

        public GenericIPropertyChangeCollectionEventArgs(int itemIndex, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            _itemIndex = itemIndex;
            _propertyChangedEventArgs = propertyChangedEventArgs;
        }

        public IPropertyChange Item
        {
            get
            {
                return _item;
            }
        }

        public int ItemIndex
        {
            get
            {
                return _itemIndex;
            }
        }

        /// <summary>
        /// Null when the event was built by a constructor without PropertyChangedEventArgs.
        /// </summary>
        public System.ComponentModel.PropertyChangedEventArgs PropertyChangedEventArgs
        {
            get
            {
                return _propertyChangedEventArgs;
            }
        }
    }
}
