/*
 * A minimal job with only Create and an endless Work, so the controller gives it no start, stop or
 * destroy callbacks and its JobState stays created.
 */
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
	public class TestSimpleBackgroundJob : ISimpleBackgroundJob
	{
		public JobState JobState
		{
			get
			{
				return mJobState;
			}
		}
			
		/* ################ */		
		// IBackgroundJob Interface implementation
		/* ################ */		

		public void Create( IBackgroundJobContext jobContext )
		{
			mJobState = JobState.created;
		}
		
		public void Work( )
		{
			// This loop never returns on its own; only an exception, such as one raised by an
			// abort, ends it.
			while ( true )
			{
				ThreadScheduler.Instance.Sleep( TIMEOUT );
			}
		}
		
		// Members
		private const int TIMEOUT = 1000;
		private JobState mJobState;
	}
}
