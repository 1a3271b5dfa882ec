/*
 * Collection of the translations of one text, looked up by language key with case-sensitive string
 * equality and linear scans. Callers read and write text per key and keep the items in step with a
 * list of Language objects. LinkLanguage adds an empty item for every language that lacks one, and
 * SyncLanguage swaps in the list's Language objects for items that match by Id. UnlinkLanguage
 * removes items by their Language object. Being an ObservableCollection, it notifies any bound
 * view of added and removed items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Butler.Library.CustomLocalization
{
    [Serializable]
    #region
    public class LocalizedResource : ObservableCollection<LocalizedItem>
    {
        /// <summary>
        /// Returns the text of the first item whose key matches, or null when langKey is null or
        /// nothing matches; an item holding a null text also gives null.
        /// </summary>
        public string GetString(string langKey)
        {
            if (null != langKey)
            {
                foreach (LocalizedItem item in this)
                {
                    if (langKey.Equals(item.LanguageKey))
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }

        public LocalizedItem GetItem(string langKey)
        {
            if (null != langKey)
            {
                foreach (LocalizedItem item in this)
                {
                    if (langKey.Equals(item.LanguageKey))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public void SetString(string langKey, string text)
        {
            SetString(langKey, text, true);
        }
        /// <summary>
        /// Updates the first item with that key. Otherwise, when addIfNotFound is true, it appends
        /// a new item whose Language is built from the key alone, so its display name comes from
        /// that new Language rather than from any managed language list.
        /// </summary>
        public void SetString(string langKey, string text, bool addIfNotFound)
        {
            if (null == langKey) return;
            //find correct language
            LocalizedItem item = null;
            foreach (LocalizedItem li in this)
            {
                if (langKey.Equals(li.LanguageKey))
                {
                    item = li;
                    break;
                }
            }
            if (null != item)
            {
                item.Value = text;
            }
            else if (addIfNotFound)
            {
                item = new LocalizedItem(new Language(langKey, false), text);
                this.Add(item);
            }
        }
        /// <summary>
        /// Syncronizes all items in the Localized resource with the languages in the given list.
        /// </summary>
        /// <param name="list">The collection of Language items</param>
        public void SyncLanguage(ObservableCollection<Language> list)
        {
            // Only re-points existing items and never adds or removes any; a null or empty list
            // leaves everything untouched.
            if (null == list || list.Count == 0) return;
            foreach (LocalizedItem item in this)
            {
                // Any exception while matching this item leaves it unchanged, and the loop goes on
                // with the next one.
                try
                {
                    var en = from lang in list
                             where lang.Id.Equals(item.LanguageKey)
                             select lang;
                    if (en.Count() > 0)
                    {
                        Language lang = en.First();
                        if (lang != item.Language)
                        {
                            item.Language = lang;
                        }
                    }
                }
                catch { }

            }
        }
        /// <summary>
        /// Create items of the LocalizationResource for all of the languages in the given list
        /// that are not yet present.
        /// </summary>
        /// <param name="list">The list of languages</param>
        public void LinkLanguage(ObservableCollection<Language> list)
        {
            if (null == list || list.Count == 0) return;
            foreach (Language lang in list)
            {
                LinkLanguage(lang);
            }
        }

        /// <summary>
        /// An item found by key keeps its text and only takes lang as its Language; a missing one
        /// is added with empty text, so repeated calls never create a second item for a key.
        /// </summary>
        public void LinkLanguage(Language lang)
        {
            if (null == lang) return;
            try
            {
                var en = from item in this
                         where item.LanguageKey.Equals(lang.Id)
                         select item;
                if (0 == en.Count())
                {
                    //add new item
                    LocalizedItem item = new LocalizedItem(lang, "");
                    this.Add(item);
                }
                else
                {
                    LocalizedItem item = en.First();
                    if (lang !=  item.Language)
                    {
                        item.Language = lang;
                    }
                }
            }
            catch { }
        }

        public void UnlinkLanguage(ObservableCollection<Language> list)
        {
            if (null == list || list.Count == 0) return;
            foreach (Language lang in list)
            {
                UnlinkLanguage(lang);
            }
        }

        public void UnlinkLanguage(Language lang)
        {
            if (null == lang) return;
            // Matches by Language object with ==, not by key, and removes only the first match;
            // returning right after Remove keeps the foreach from continuing over a collection it
            // has changed, which would throw.
            foreach (LocalizedItem item in this)
            {
                if (lang == item.Language)
                {
                    this.Remove(item);
                    return;
                }
            }
        }
    }
    #endregion
}
