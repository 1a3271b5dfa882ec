/*
 * Keeps one text per language code in Values, filled lazily from resources through the stored
 * resource id, or set by hand through the Value setter or SetValues. Loadedfromresources picks the
 * mode: while it is true, GetValue lets loadString fetch a language that is not cached yet. The
 * first Value assignment drops the resource-loaded texts and switches to manual mode. ValueChanged
 * fires after each new or changed entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows;
using System.Globalization;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Localisation
{
    /// <summary>
    /// This class represents a localized, changeable string in butler
    /// </summary>
    [Serializable]
    public class LocalizedButlerString
    {
        #region variables

        private ResourceId mResID;

        #endregion


        #region events

        public event EventHandler<EventArgs> ValueChanged;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedButlerString"/> class
        /// and loads the Description from the given resource ID.
        /// </summary>
        /// <param name="resourceValue">Value of the resource.</param>
        public LocalizedButlerString(ResourceId resourceValue)
            : this()
        {
            Load(resourceValue);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedButlerString"/> class.
        /// </summary>
        public LocalizedButlerString()
        {
            Values = new Dictionary<string, string>();
        }

        #endregion

        #region read access

        public Dictionary<string, string> Values { get; private set; }

        public void Load(ResourceId resourceId)
        {
            mResID = resourceId;
            Loadedfromresources = true;
            // Only the active language is fetched here; other languages load on their first
            // GetValue.
            loadString(Language.Active);
        }

        public bool Loadedfromresources { get; private set; }
          
        public void SetDefaultValue()
        {


            // Clearing is needed because loadString skips languages already present, so without it
            // the stale texts would stay.
            Values.Clear();
            Load(mResID);
        }

        private void loadString(string lan)
        {
            // Fetches only an uncached language, and only in resource mode with an id; a null
            // result from Manager leaves Values unchanged.
            if (Loadedfromresources && !Values.ContainsKey(lan) && mResID!=null)
            {
                var resString = Manager.GetResString(mResID.Id, new CultureInfo(lan));

                if (resString != null)
                {
                    if (Values.ContainsKey(lan))
                    {
                        if (Values[lan] == resString)
                            return;
                        Values[lan] = resString;
                    }
                    else
                    {
                        Values.Add(lan, resString);
                    }
                    if (ValueChanged != null) ValueChanged(this, new EventArgs());
                }
            }
        }

        public string Value
        {
            get
            {
                return GetValue(Language.Active);
            }
            set
            {
                // Example: with resource texts for two languages, setting the value clears both,
                // stores the new text under the active language, and adds it under the default
                // language unless that key is already present.
                if (Loadedfromresources)
                {
                    Values.Clear();
                }
                if (!Values.ContainsKey(Language.Active))
                {
                    Values.Add(Language.Active, value);
                }
                else
                {
                    Values[Language.Active] = value;
                }

                if (Loadedfromresources)
                {
                    if (!Values.ContainsKey(Language.Default))
                    {
                        Values.Add(Language.Default, value);
                    }
                    Loadedfromresources = false;
                }

                if (ValueChanged != null) ValueChanged(this, new EventArgs());
            }
        }





        public string GetValue(string lanID)
        {
            // Lookup order: the requested language, then the default language, then any stored
            // entry, else null; each language is loaded from resources first if resource mode
            // allows it.
            loadString(lanID);
            if (Values.ContainsKey(lanID))
                return Values[lanID];
            loadString(Language.Default);
            if (Values.ContainsKey(Language.Default))
                return Values[Language.Default];
            if (Values.Count > 0)
                return Values.Values.First();
            return null;


        }

        #endregion

        #region write access
        public void SetValues(Dictionary<string, string> values)
        {
            // The passed dictionary itself becomes Values, so later changes to it show here;
            // resource loading stops and no ValueChanged is raised.
            Loadedfromresources = false;
            Values = values;
        }

        public override string ToString()
        {
            return Value;
        }
        #endregion

    }
}
