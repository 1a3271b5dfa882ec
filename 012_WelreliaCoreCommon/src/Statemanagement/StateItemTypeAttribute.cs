/*
 * Attribute that marks a class or field with the kind of state-management item to store and load
 * for it. The kind is fixed in the constructor and can only be read back through ItemType.
 * AttributeUsage leaves AllowMultiple at its default of false, so a target carries at most one of
 * these.
 */
namespace Welrelia.Core.Common.Statemanagement
{
    using System;

    /// <summary>
    /// This attribute tag a class or an property of a class to be stored/loaded to/from
    /// the statemanagement
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Field)]
    public class StateItemTypeAttribute : Attribute
    {
        // instance variables
        private StateItemType mStateItemType;

        // class methods
        /// <summary>
        /// Initialize the attribute with the type of statemanagement item which will be stored/loaded to/from
        /// the current class or field.
        /// </summary>
        /// <param name="itemType"></param>
        public StateItemTypeAttribute(StateItemType itemType)
        {
            mStateItemType = itemType;
        }
        
        // Gettter / Setter
        /// <summary>
        /// Gets the type of the statemanagement item
        /// </summary>
        public StateItemType ItemType
        {
            get
            {
                return mStateItemType;
            }

        }
    }
}
