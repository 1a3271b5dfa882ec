/*
 * One language of the project's language list: its culture name (Id), whether texts are edited in it
 * (IsActive) and its position in the list (Index). The display name comes from the culture; an Id that
 * names no culture shows as it is.
 */
using System;
using System.Globalization;

namespace Butler.Library.CustomLocalization
{
    [Serializable]
    public class Language : ICloneable
    {
        string _Id;
        bool _IsActive;
        int _Index;

        public Language(string id, bool isActive)
        {
            _Id = id;
            _IsActive = isActive;
        }

        public string Id
        {
            get { return _Id; }
        }

        public string DisplayName
        {
            get
            {
                try
                {
                    return CultureInfo.GetCultureInfo(_Id).DisplayName;
                }
                catch (ArgumentException)
                {
                    return _Id;
                }
            }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        #region ICloneable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
