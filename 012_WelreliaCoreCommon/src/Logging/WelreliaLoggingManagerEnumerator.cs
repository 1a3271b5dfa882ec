/*
 * Read-only view over a shared dictionary that maps names to loggers, offering a count, lookup by
 * position or by name, and enumeration of the loggers in the dictionary's own order. It keeps the
 * dictionary reference it receives, so later changes to that dictionary show through.
 */
using System.Collections.Generic;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Logging
{
    public class WelreliaLoggingManagerEnumerator : IEnumerable<WelreliaLogger>
    {
        private Dictionary<string, WelreliaLogger> mLogger;

        public WelreliaLoggingManagerEnumerator(Dictionary<string, WelreliaLogger> logger)
        {
            mLogger = logger;
        }

        public int Count
        {
            get
            {
                return mLogger.Count;
            }
        }

        /// <summary>
        /// Walks the dictionary until the position is reached, so each lookup costs up to Count
        /// steps. A negative or too-large index returns null instead of throwing.
        /// </summary>
        public WelreliaLogger this[int index]
        {
            get
            {
                int i = 0;
                foreach (KeyValuePair<string, WelreliaLogger> kvp in mLogger)
                {
                    if (i++ == index)
                    {
                        return kvp.Value;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An unknown name does not throw; the result then comes from
        /// WelreliaLoggingManager.PreCreateLogger for that name.
        /// </summary>
        public WelreliaLogger this[string name]
        {
            get
            {
                if (!mLogger.ContainsKey(name))
                {
                    return WelreliaLoggingManager.PreCreateLogger(name);
                }
                return mLogger[name];
            }
        }

        #region IEnumerable<WelreliaLogger> Members

        public IEnumerator<WelreliaLogger> GetEnumerator()
        {
            foreach (KeyValuePair<string,WelreliaLogger> kvp in mLogger)
            {
                yield return kvp.Value;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (KeyValuePair<string,WelreliaLogger> kvp in mLogger)
            {
                yield return kvp.Value;
            }
        }

        #endregion
    }
}
