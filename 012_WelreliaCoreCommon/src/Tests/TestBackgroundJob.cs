/*
 * A full background job that records each lifecycle callback in JobState and registers its own
 * ExceptionHandler when created, so tests can verify which callbacks the controller makes.
 */
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
	public class TestBackgroundJob : IBackgroundJob, ISimpleBackgroundJob
	{
		// Methods
		
		public JobState JobState
		{
			get
			{
				return mJobState;
			}
		}
		
		public bool Done
		{
			get
			{
				// mDone is never assigned, so Done is always false and the controller calls the
				// empty Work in a tight loop until the thread is aborted.
				return mDone;
			}
		}		
		
		/* ################ */		
		// IJob Interface implementation
		/* ################ */		

		public void Start( )
		{
			mJobState = JobState.started;
		}

		public void Stop( )
		{
			mJobState = JobState.stopped;
		}
		
		public void Destroy( )
		{
			mJobState = JobState.destroyed;
		}
		
		public void PrepareToStop( )
		{
		}
		
		/* ################ */		
		// IBackgroundJob Interface implementation
		/* ################ */		

		public void Create( IBackgroundJobContext jobContext )
		{
			// This handler is appended after every handler already in the controller's chain at
			// creation time.
			jobContext.RegisterExceptionHandler( new ExceptionHandler() );
			
			mJobState = JobState.created;
		}

		public void Work( )
		{
		}
		
		public string Name
		{
			get
			{
				return "TestBackgroundJob";
			}
		}
				
		// Members
		private JobState mJobState;
		private bool mDone;
	};
}
