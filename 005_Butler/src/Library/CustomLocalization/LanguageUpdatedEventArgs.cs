/*
 * Carries a committed edit of the language list in LanguageConfigurator: the field that changed, the
 * edited language and the language as captured when the edit began.
 */
using System;

namespace Butler.Library.CustomLocalization
{
    public class LanguageUpdatedEventArgs : System.EventArgs
    {
        string _Field;
        Language _Item;
        Language _Old;

        public LanguageUpdatedEventArgs(string field, Language item, Language old)
        {
            _Field = field;
            _Item = item;
            _Old = old;
        }

        public string Field
        {
            get { return _Field; }
        }

        public Language Item
        {
            get { return _Item; }
        }

        public Language Old
        {
            get { return _Old; }
        }
    }
}
