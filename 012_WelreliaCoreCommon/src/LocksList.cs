/*
 * A list of Locks that can report whether all of its locked items belong to one locking object.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Provides a list for lock objects
    /// </summary>
    [CLSCompliant(false)]
    public class LocksList : List<Locks>
    {
        /// <summary>
        /// Initializes a new instance of the LocksList class
        /// </summary>
        public LocksList()
        {
        }

        /// <summary>
        /// Returns a value indicating wether the items are locked by a specific object
        /// </summary>
        /// <param name="lockingObject">An object that will be used to compare wether one item is locked by this specific object</param>
        /// <returns>False, if a locked item is not locked by the given object, otherwise true</returns>
        public virtual bool IsLocked(object lockingObject)
        {
            // Starts as true, so an empty list or one with no locked items reports true, and
            // unlocked items never change the result.
            bool isLocked = true;

            foreach (Locks lockObj in this)
                if (lockObj.IsLocked)
                {
                    // The first item locked by another object ends the loop with false.
                    if (lockObj.IsLockedByObject(lockingObject) == false)
                    {
                        isLocked = false;
                        break;
                    }
                }

            return isLocked;
        }
    }
}
