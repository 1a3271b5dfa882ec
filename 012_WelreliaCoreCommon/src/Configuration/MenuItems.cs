/*
 * Keeps a set of menu entries keyed by name, each built from a name, a caption and a command, and
 * lets callers enumerate them as key/value pairs. Adding a name that is already present returns
 * the stored item and discards the new caption and command. Type and Owner are tags carried with
 * the collection; nothing in this class reads them.
 */
using System.Collections.Generic;

namespace Welrelia.Core.Common.Configuration
{
    // Collection class designed to hold menu items
    public class MenuItems : IEnumerable<KeyValuePair<string, MenuItem>>
    {
        public enum MenuType
        {
            Parameter = 1,
            Section = 2
        }

        private Dictionary<string, MenuItem> mCol = new Dictionary<string, MenuItem>();
        private MenuType mMenuType;
        private object mOwner;

        /// <summary>
        /// Keys use the dictionary's default comparer, so matching is case-sensitive and "File" and
        /// "file" become two entries. A null name makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public MenuItem Add(string name, string caption, ICommand command)
        {
            MenuItem objMenuItem = null;

            if (!Exists(name))
            {
                objMenuItem = new MenuItem();
                objMenuItem.Name = name;
                objMenuItem.Caption = caption;
                objMenuItem.Command = command;

                mCol.Add(objMenuItem.Name, objMenuItem);
            }
            else
            {
                objMenuItem = this[name];
            }

            return objMenuItem;
        }

        public bool Exists(string name)
        {
            return mCol.ContainsKey(name);
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException, so callers that are unsure should check
        /// Exists first.
        /// </summary>
        public MenuItem this[string name]
        {
            get
            {
                return mCol[name];
            }
        }

        public int Count
        {
            get
            {
                return mCol.Count;
            }
        }

        /// <summary>
        /// Removing a name that is not present does nothing.
        /// </summary>
        public void Remove(string vSectionIndexKey)
        {
            mCol.Remove(vSectionIndexKey);
        }

        public void Clear()
        {
            mCol.Clear();
        }

        public MenuType Type
        {
            get
            {
                return mMenuType;
            }
            set
            {
                mMenuType = value;
            }
        }

        public object Owner
        {
            get
            {
                return mOwner;
            }
            set
            {
                mOwner = value;
            }
        }

        /// <summary>
        /// Items come out in the Dictionary's enumeration order, which is not guaranteed to match
        /// the order they were added.
        /// </summary>
        public IEnumerator<KeyValuePair<string, MenuItem>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }
    }
}
