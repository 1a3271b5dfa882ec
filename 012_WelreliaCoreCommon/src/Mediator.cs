/*
 * Broadcasts a callback to every registered client of type T. Because this is a static generic
 * class, each T has its own client list, protector and flag.
 */
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
	public static class Mediator<T> where T : IMediator
	{
		private static Welrelia.Core.Common.Threading.Protector mProtector = new Welrelia.Core.Common.Threading.Protector(false);

		#region AsynchronousClientCallback Delegate

		private delegate void AsynchronousClientCallback(object sender);
		private static AsynchronousClientCallback mInvokeAllCallback = new AsynchronousClientCallback(InvokeAll);

		#endregion

		private static List<T> mClients = null;
		private static bool mIsClientActive = false;

		static Mediator()
		{
			mClients = new List<T>();
		}

		public static void Register(T client)
		{
			using (mProtector.Protect)
			{
				// Registering a client that is already present does nothing, so each client is
				// called at most once per broadcast.
				if (mClients.Contains(client))
					return;

				mClients.Add(client);
			}
		}

        public static void InvokeAll(object sender)
        {
            using (mProtector.Protect)
            {
                if (mIsClientActive)
                    return;

                // The flag stays set while the loop runs, so an InvokeAll that reaches this point
                // during a callback returns without notifying anyone again.
                mIsClientActive = true;
                foreach (T item in mClients)
                {
                    IMediator iMediator = (IMediator)item;
                    iMediator.MediatorCallback(sender);
                }

                mIsClientActive = false;
            }
        }
	}
}
