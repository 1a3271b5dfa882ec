/*
 * Carries the LocalizedItem whose grid row was just committed in LanguageEditor; the item is set
 * once, in the constructor.
 */
using System;

namespace Butler.Library.CustomLocalization
{
    public class ItemUpdatedEventArgs : System.EventArgs
    {
        LocalizedItem _item;
        public ItemUpdatedEventArgs(LocalizedItem item)
        {
            this.Item = item;
        }

        public LocalizedItem Item
        {
            get { return _item; }
            private set { _item = value; }
        }

    }
}
