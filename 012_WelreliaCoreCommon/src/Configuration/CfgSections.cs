/*
 * Holds child configuration sections in a dictionary keyed by the lower-cased key, so the indexer,
 * Exists, Add and Remove all ignore case. Add creates a section only for a new key, copying the
 * collection's Parent and the given configuration into it, and otherwise returns the section
 * already stored. The indexer throws a WelreliaException carrying the missing section's path
 * instead of returning null. Parent should be set before Add is called, because each new section
 * takes its Parent from here at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Collection of configuration sections, keyed case-insensitively
    /// </summary>
    public class CfgSections : IEnumerable<KeyValuePair<string, CfgSection>>
    {
        /// <summary>
        /// Keys are stored lower-cased, so "Display" and "DISPLAY" both map to the entry "display".
        /// </summary>
        private Dictionary<string, CfgSection> mCol;
        /// <summary>
        /// Section that owns this collection; handed to each section created by Add and used to
        /// build the path in the not-found error.
        /// </summary>
        private CfgSection mParent;

        public CfgSections()
        {
            mCol = new Dictionary<string, CfgSection>();
        }

        public CfgSection Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        public CfgSection this[string vntIndexKey]
        {
            get
            {
                CfgSection section = null;
                // On a miss TryGetValue leaves section null, which triggers the error below.
                mCol.TryGetValue(vntIndexKey.ToLower(), out section);
                if (section == null)
                {
                    // The reported path is the parent's FullPath, then the key as the caller
                    // spelled it, then a backslash; this relies on Parent being set.
                    throw new WelreliaException(ConfigurationError.SectionNotFound, null, Parent.FullPath + Casts.CStr(vntIndexKey) + "\\");
                }
                return section;
            }
        }

        public int Count
        {
            get { return mCol.Count; }
        }

        public bool Visible
        {
            get
            {
                // Returns true at the first visible child; an empty collection is not visible.
                foreach (CfgSection section in mCol.Values)
                {
                    if (section.Visible)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public CfgSection Add(string sKey, string sDisplayName, CfgConfiguration objConfiguration)
        {
            CfgSection result = null;
            // A key that already exists, in any casing, is not replaced: the stored section is
            // returned and the display name and configuration arguments are ignored.
            if (!Exists(sKey))
            {
                CfgSection section = new CfgSection();
                section.Parent = Parent;
                section.Configuration = objConfiguration;
                section.Key = sKey;
                // An empty display name falls back to the key; a null display name is not equal to
                // "" and is assigned as it is.
                if (sDisplayName == "")
                {
                    section.Name = sKey;
                }
                else
                {
                    section.Name = sDisplayName;
                }
                mCol.Add(sKey.ToLower(), section);
                result = section;
            }
            else
            {
                result = mCol[sKey.ToLower()];
            }
            return result;
        }

        public bool Exists(string sKey)
        {
            return mCol.ContainsKey(sKey.ToLower());
        }

        public void Remove(string vSectionIndexKey)
        {
            // Removing a key that is not present does nothing.
            mCol.Remove(vSectionIndexKey.ToLower());
        }

        public IEnumerator<KeyValuePair<string, CfgSection>> GetEnumerator()
        {
            // Enumeration yields the lower-cased keys, not the spelling passed to Add.
            return mCol.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }
    }
}
