/*
 * Event arguments that carry a Waiter to handlers. The parameterless constructor leaves Waiter
 * null, so handlers must allow for that case.
 */
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common
{
    public class WaiterEventArgs : System.EventArgs
    {
        private Waiter mWaiter;

        public WaiterEventArgs()
        {
        }

        // Class constructor
        // NOTE: We obviously need the Waiter's reference
        public WaiterEventArgs(Waiter waiter)
        {
            mWaiter = waiter;
        }

        public Waiter Waiter
        {
            get
            {
                return mWaiter;
            }
        }
    }
}
