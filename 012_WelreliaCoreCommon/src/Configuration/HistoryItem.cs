/*
 * Holds one recorded parameter change as an immutable value. The assembly-internal constructor
 * stores when the change happened, which parameter and file it touched, the old and new values,
 * and who made it; read-only properties hand these back unchanged.
 */
using System;

namespace Welrelia.Core.Common.Configuration
{
    public class HistoryItem
    {
        private DateTime mDate;           // date of change
        private DateTime mTime;           // time of change
        private string mParameterFullPath; // full path of parameter
        private object mValueOld;         // old value
        private object mValueNew;         // new value
        private string mParameterFile;    // file with 'globals.cfg'
        private string mLoginName;        // login name
        private string mUserGroup;        // user group
        /// <summary>
        /// No argument is checked or converted, so nulls and the caller's object instances for the
        /// values are returned exactly as given.
        /// </summary>
        internal HistoryItem(System.DateTime date, System.DateTime time, string parameterFullPath, object valueOld, object valueNew, string parameterFile, string loginName, string userGroup)
        {
            mDate = date;
            mTime = time;
            mParameterFullPath = parameterFullPath;
            mValueOld = valueOld;
            mValueNew = valueNew;
            mParameterFile = parameterFile;
            mLoginName = loginName;
            mUserGroup = userGroup;
        }

        /// <summary>
        /// Date and Time are kept as two separate DateTime values exactly as passed; nothing here
        /// merges them or strips the time part from Date.
        /// </summary>
        public System.DateTime Date
        {
            get
            {
                return mDate;
            }
        }

        public System.DateTime Time
        {
            get
            {
                return mTime;
            }
        }

        public string ParameterFullPath
        {
            get
            {
                return mParameterFullPath;
            }
        }

        /// <summary>
        /// ValueOld and ValueNew are typed object, so callers must cast them to the parameter's
        /// actual type.
        /// </summary>
        public object ValueOld
        {
            get
            {
                return mValueOld;
            }
        }

        public object ValueNew
        {
            get
            {
                return mValueNew;
            }
        }

        public string ParameterFile
        {
            get
            {
                return mParameterFile;
            }
        }

        public string LoginName
        {
            get
            {
                return mLoginName;
            }
        }

        public string UserGroup
        {
            get
            {
                return mUserGroup;
            }
        }
    }

}
