/*
 * Holds one translation: a language plus the text for it. Whenever Language is set, the language's
 * key and display name are copied into plain fields. Only those copies and the text are
 * serialized, because the Language object and the event handlers are marked NonSerialized. Value
 * changes raise PropertyChanged so a bound grid refreshes, while changing Language raises nothing.
 * Clone copies the item and gives the copy its own cloned Language.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace Butler.Library.CustomLocalization
{
    [Serializable]
    public class LocalizedItem : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Filled from Language.Id and Language.DisplayName by the Language setter; these copies
        /// survive serialization and are what lookups by key compare against.
        /// </summary>
        string _LanguageKey = null;
        string _LanguageName =  null;
        [NonSerialized] Language _Language ;
        [NonSerialized] private PropertyChangedEventHandler _PropertyChanged;
        string _Value = null;

        /// <summary>
        /// Starts with a Language built from an empty id and an empty text.
        /// </summary>
        public LocalizedItem()
        {
            this.Language = new Language("", false);
            this.Value = "";
        }
        public LocalizedItem(Language lang, string value)
        {
            this.Language = lang;
            _LanguageKey = this.Language.Id;
            _LanguageName = this.Language.DisplayName;
            this.Value = value;
        }

        public Language Language
        {
            get
            {
                return _Language;
            }
            set
            {
               // Assigning a Language that compares equal with == does nothing, so the cached key
               // and name are re-read only when a different one is set.
               if ( value == _Language )
                    return;
                _Language = value;
                _LanguageKey = _Language.Id;
                _LanguageName = _Language.DisplayName;
            }

        }
        public string LanguageKey
        {
            get
            {
                return _LanguageKey;
            }
        }

        public string LanguageName
        {
            get
            {
                return _LanguageName;
            }
        }

        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                this.OnPropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public override string ToString()
        {
            // Joins key and text with a colon, e.g. key fr and text Bonjour give fr:Bonjour.
            return string.Format("{0}:{1}", this.LanguageKey, this.Value);
        }

        public void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (null != _PropertyChanged) _PropertyChanged(sender, e);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged += value; }
            remove { _PropertyChanged -= value; }
        }

        #endregion
        #region ICloneable Members
        public object Clone()
        {
            LocalizedItem det = (LocalizedItem)this.MemberwiseClone();
            det._PropertyChanged = null;
            if(null != this.Language)
            {
                // Going through the setter makes the copy re-read its key and name from its own
                // cloned Language.
                det.Language = (Language)this.Language.Clone();
            }
            return det;

        }
        #endregion
    }
}
