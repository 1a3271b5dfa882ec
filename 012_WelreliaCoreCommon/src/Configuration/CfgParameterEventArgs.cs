/*
 * Carries one configuration parameter change through an event: the parameter, the proposed new
 * value, an optional previous value and a writable Cancel flag. Each constructor fills a different
 * subset of these, and whatever it omits stays null or false.
 */
using System;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgParameterEventArgs : EventArgs
    {
        private CfgParameter mParam;
        private object mNewVal;
        private object mOldVal;
        private bool mCancel;

        public CfgParameterEventArgs(CfgParameter param)
        {
            Parameter = param;
        }

        public CfgParameterEventArgs(CfgParameter param, object newVal, bool cancel)
        {
            Parameter = param;
            NewVal = newVal;
            Cancel = cancel;
        }

        /// <summary>
        /// Only this overload records the previous value; OldValue has no setter, so after the
        /// other two constructors it stays null.
        /// </summary>
        public CfgParameterEventArgs(CfgParameter param, object newVal, object oldVal)
        {
            Parameter = param;
            NewVal = newVal;
            mOldVal = oldVal;
        }

        public CfgParameter Parameter
        {
            get
            {
                return this.mParam;
            }
            set
            {
                this.mParam = value;
            }
        }

        public object NewVal
        {
            get
            {
                return this.mNewVal;
            }
            set
            {
                this.mNewVal = value;
            }
        }

        /// <summary>
        /// Cancel can be changed after construction so a receiver can flip it; nothing in this
        /// class reads it.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.mCancel;
            }
            set
            {
                this.mCancel = value;
            }
        }

        public object OldValue
        {
            get
            {
                return this.mOldVal;
            }
        }
    }
}
