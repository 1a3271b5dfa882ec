/*
 * An immutable snapshot of a TraceStateItem: the constructor takes its Information, Description,
 * Value and StateItemType and stamps the local time, and the properties only read these fields
 * back.
 */
using System;

namespace Welrelia.Core.Common.Statemanagement
{
    public class TraceItem
    {
        private string mInformation;
        private string mDescription;
        private object mValue;
        private StateItemType mStateItemType;
        private DateTime mTimeStamp;
        private string mChangedProperty;

        /// <summary>
        /// Leaves ChangedProperty null for items that record no particular property change.
        /// </summary>
        internal TraceItem(TraceStateItem stateItem) : this(stateItem, null)
        {

        }

        internal TraceItem(TraceStateItem stateItem, string changedProperty)
        {
            // DateTime.Now is local time, so stamps taken in different time zones, or across a
            // clock change, cannot be compared directly.
            mTimeStamp = DateTime.Now;

            mInformation = stateItem.Information;
            mDescription = stateItem.Description;
            mValue = stateItem.Value;
            mStateItemType = stateItem.StateItemType;
            mChangedProperty = changedProperty;
        }

        public string Information
        {
            get { return mInformation; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public object Value
        {
            get { return mValue; }
        }

        public StateItemType StateItemType
        {
            get { return mStateItemType; }
        }

        public DateTime TimeStamp
        {
            get { return mTimeStamp; }
        }

        public string ChangedProperty
        {
            get { return mChangedProperty; }
        }
    }
}
