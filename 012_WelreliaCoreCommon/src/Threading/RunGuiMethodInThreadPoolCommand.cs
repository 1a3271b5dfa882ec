/*
 * Queues a callback on the thread pool. The callback, finished handler and control are bundled
 * into a WaitCallback object at construction, and that object's Callback member is what gets
 * queued.
 */
using System.Threading;
using System.Windows.Forms;

namespace Welrelia.Core.Common.Threading
{
	public class RunGuiMethodInThreadPoolCommand : ICommand
	{
		#region Constructors

		public RunGuiMethodInThreadPoolCommand( CallbackExecutionDelegate callback, CallbackFinishedEventHandler finishedHandler, Control control )
		{
			mWaitCallback = new WaitCallback( callback, finishedHandler, control );
		}

		#endregion

		#region ICommand Members

		public bool Execute()
		{
			return Execute( null );
		}

		#endregion

		#region ICommand Members

		public bool Execute( object o )
		{
			// The result tells whether queuing succeeded, not whether the work ran. The argument o
			// is passed through as the work item state; the parameterless Execute passes null.
			return ThreadPool.QueueUserWorkItem( mWaitCallback.Callback, o );
		}

		#endregion

		#region Private Members

		private WaitCallback mWaitCallback;

		#endregion
	}
}
