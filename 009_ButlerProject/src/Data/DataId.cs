/*
 * Stamps values with a number taken from one counter shared by all instances, so a later Update
 * yields a higher Id than any earlier one.
 */
using System;

using Butler.Core.Util;

namespace Butler.Project.Data
{
    /// <summary>
    /// Indentifier to track n input values to 1 output 
    /// without knowng them all.
    /// </summary>
    [Serializable]
    public class DataId
    {
        #region Construction

        public DataId()
            : base()
        {
            Id = 0;
        }
        
        #endregion

        #region Properties

        public ulong Id { get; private set; }

        #endregion

        #region Methodes

        public void Update()
        {
            using (mProtector.Protect)
            {
                Id = Counter++;
            }
        }

        /// <summary>
        /// A stamp that was never updated has Id 0 and the counter starts at 1, so it is older than
        /// any updated one.
        /// </summary>
        public bool Newer(DataId other)
        {
            return Id > other.Id;
        }

        #endregion

        #region Attributes

        private static ulong Counter = (ulong)1;

        private static Protector mProtector = new Protector();

        #endregion
    }
}
