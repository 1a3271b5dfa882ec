using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
    public class ewIniSections : IEnumerable<KeyValuePair<string, ewIniSection>>, IComparable
    {
        /// <summary>
        /// Keys are always stored in lower case through ToLower, while each section's Name keeps
        /// the casing it was given.
        /// </summary>
        private Dictionary<string, ewIniSection> mCol;
        private ewIniSection m_Parent;
        private ewIniFile m_IniFile;

        internal ewIniSections()
        {
            mCol = new Dictionary<string, ewIniSection>();
        }

        public ewIniFile IniFile
        {
            get
            {
                return m_IniFile;
            }
            set
            {
                m_IniFile = value;
            }
        }

        public ewIniSection Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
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
        /// The key is lowercased before the lookup, so the match is case-insensitive; a null key
        /// throws when ToLower is called.
        /// </summary>
        public bool Exists(string key)
        {
            return mCol.ContainsKey(key.ToLower());
        }

        /// <summary>
        /// Lookup-or-create: a missing section is added and returned, so this indexer never returns
        /// null.
        /// </summary>
        public ewIniSection this[string vSectionIndexKey]
        {
            get
            {
                return this[vSectionIndexKey, false];
            }
        }

        /// <summary>
        /// With MustExist true, a missing name throws WelreliaException. When Parent is null, the
        /// message shows "\name : " followed by IniFile.Name; otherwise it shows Parent.Path() and
        /// IniFile.FileName. With MustExist false, the missing section is created instead.
        /// </summary>
        public ewIniSection this[string vSectionIndexKey, bool MustExist]
        {
            get
            {
                ewIniSection objSection = null;
                bool bolMustExist = false;

                bolMustExist = MustExist;

                if (Exists(vSectionIndexKey.ToLower()))
                {
                    objSection = mCol[vSectionIndexKey.ToLower()];
                }
                else
                {
                    if (bolMustExist)
                    {
                        if (m_Parent == null)
                        {
                            throw new WelreliaException(CommonError.GeneralEwIniSectionError, null, Welrelia.Core.Localization.Res.Search(
                                typeof(CoreError).FullName + "." + CommonError.SectionDoesNotExistInFile, "\\" + vSectionIndexKey + " : " + IniFile.Name));
                        }
                        else
                        {
                            throw new WelreliaException(CommonError.GeneralEwIniSectionError, null, Welrelia.Core.Localization.Res.Search(
                                typeof(CoreError).FullName + "." + CommonError.SectionDoesNotExistInFile, Parent.Path() + "\\" + vSectionIndexKey + " : " + IniFile.FileName));
                        }
                    }

                    // A section created here gets its name lowercased, unlike one created by a
                    // direct call to Add, which keeps the caller's casing.
                    objSection = Add(vSectionIndexKey.ToLower());
                }

                return objSection;
            }
        }

        /// <summary>
        /// A name that is already present, in any casing, returns the stored section. That path
        /// goes through the indexer, where Exists is true, so it does not call Add again.
        /// </summary>
        public ewIniSection Add(string sSectionName)
        {
            ewIniSection oSection;
            ewIniSection retSection = null;

            if (!Exists(sSectionName))
            {
                oSection = new ewIniSection();
                // The new section takes this collection's Parent and IniFile, so both must be set
                // on the collection before sections are added. The values are copied once, and
                // later changes here do not reach sections that already exist.
                oSection.Parent = Parent;
                oSection.Name = sSectionName;
                oSection.IniFile = IniFile; // needed to test filepath existence
                oSection.Sections.IniFile = IniFile;
                mCol.Add(sSectionName.ToLower(), oSection);
                retSection = oSection;
                oSection = null;
            }
            else
            {
                retSection = this[sSectionName];
            }

            return retSection;
        }

        /// <summary>
        /// A larger count returns 1 and a smaller count returns -1. With equal counts, 0 is
        /// returned only when every name is also present in the other collection with a section
        /// that Equals it; any other difference returns 1 from either side.
        /// </summary>
        public int CompareTo(object o)
        {
            ewIniSections sections;
            ewIniSection section;

            if (!(o is ewIniSections))
            {
                throw new ArgumentException(WelreliaException.RetrieveErrorText(CoreError.NotSameTypeOfInstance, o));
            }

            sections = o as ewIniSections;
            if (this.Count != sections.Count)
            {
                if (this.Count > sections.Count)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            foreach (KeyValuePair<string, ewIniSection> entry in this)
            {
                section = entry.Value;
                if (sections.Exists(section.Name))
                {
                    // Exists was checked first, so this lookup cannot create a section in the
                    // other collection.
                    if (!section.Equals(sections[section.Name]))
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }

            return 0; // the two collections are identical
        }

        /// <summary>
        /// The lookup uses the lowercased section.Name, so it removes whatever section is stored
        /// under that name, even if that is a different object.
        /// </summary>
        public void Remove(ewIniSection section)
        {
            if (Exists(section.Name))
            {
                mCol.Remove(section.Name.ToLower());
            }
        }

        public IEnumerator<KeyValuePair<string, ewIniSection>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }
    }
}
