/*
 * Event data that carries a string dictionary, created empty in the constructor and returned by
 * reference, so entries added by handlers are visible to the code that raised the event.
 */
namespace Welrelia.Core.Common
{
    using System;
    using System.Collections.Generic;

    public class InfoSampleEventArgs : EventArgs
    {
        private Dictionary<string, string> mDictionary;

        public Dictionary<string, string> Dictionary
        {
            get { return mDictionary; }
        }

        public InfoSampleEventArgs()
            : base()
        {
            mDictionary = new Dictionary<string, string>();
        }

    }
}
