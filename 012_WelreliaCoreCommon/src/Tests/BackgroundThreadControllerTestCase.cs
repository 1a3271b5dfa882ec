/*
 * Exercises BackgroundThreadController's state machine (underConstruction, created, started,
 * stopped, destroyed) by driving it with the two test jobs. After each call it checks both the
 * controller's State and the job's recorded JobState. Each test builds fresh controllers and reads
 * the internal members mExceptionHandlerChain and mThread to inspect handler order and the worker
 * thread. Start returns only after the worker has passed the two-party barrier, so State already
 * reads started when Start returns. Stop and ForceStop join the worker, so assertions after an
 * unbounded join see the state set in the worker's finally block. Illegal transitions are checked
 * by expecting ThreadStateException.
 */
using System;
using System.Threading;

using NUnit.Framework;

using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
	[TestFixture]
	public class BackgroundThreadControllerTestCase
	{
		/// <summary>
		/// Each test creates its own controllers and jobs, so there is nothing to set up or tear
		/// down.
		/// </summary>
		[SetUp]
		protected void Init( )
		{
		}

		[TearDown]
		protected void Discard( )
		{
		}

		[Test]
		public void TestCreate()
		{
			// A new controller reads underConstruction because that is the enum's first value and
			// the constructor never assigns mState.
			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();

			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.underConstruction, 
							 testee.State, 
							 "Testee is not in underConstruction state" );

			try
			{
				// Create checks the state first and then the job; with no job set, AssertNotNull
				// throws ArgumentNullException and the state stays underConstruction.
				testee.Create();

				Assert.Fail( "Created though no BackgroundJob available" );
			}
			catch( ArgumentNullException ane )
			{
				// Catching the expected exception is the success path; this call only uses the
				// variable.
				ane.ToString();
			}
		
			TestBackgroundJob bgJob = new TestBackgroundJob();
			testee.BackgroundJob = bgJob;
		
			// Create hands the controller's job context to the job, whose Create registers an
			// ExceptionHandler and records created before the controller's state changes.
			testee.Create();
		
			Assert.AreEqual( JobState.created, bgJob.JobState, "BackgroundJob.Create method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.created, 
			                 testee.State, 
			                 "Testee is not in created state" );

			testee = new Threading.BackgroundThreadController();
			
			// TestSimpleBackgroundJob implements only ISimpleBackgroundJob, so the controller
			// calls Create and Work on it but never its Start, Stop or Destroy.
			TestSimpleBackgroundJob simpleBgJob = new TestSimpleBackgroundJob();
			testee.BackgroundJob = simpleBgJob;
		
			testee.Create();
		
			Assert.AreEqual( JobState.created, simpleBgJob.JobState, "BackgroundJob.Create method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.created, 
			                 testee.State, 
			                 "Testee is not in created state" );
			try
			{
				// Create accepts only underConstruction, so every later state makes it throw.
				testee.Create();
				Assert.Fail( "Create method was successfull although already created" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
			
			try
			{
				// Start runs the simple job's endless Work on a new thread, and the Create that
				// follows throws because the state is now started.
				testee.Start();
				testee.Create();
				Assert.Fail( "Create method was successfull although already started" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
			
			try
			{
				// Stop interrupts the worker and joins without a timeout; the test relies on the
				// interrupt ending the Work loop so that the worker's finally block sets stopped
				// before Join returns.
				testee.Stop();
				testee.Create();
				Assert.Fail( "Create method was successfull although already stopped" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}

			try
			{
				// Destroy on a stopped controller skips ForceStop and, because the job is not an
				// IBackgroundJob, only sets destroyed.
				testee.Destroy();
				testee.Create();
				Assert.Fail( "Create method was successfull although already destroyed" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
		}
		
		[Test]
		public void TestStart()
		{
			// Test start.
			// Must set to the right state and call the proper callback methods

			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
		
			TestBackgroundJob bgJob = new TestBackgroundJob();
			
			// A name set before the thread exists is stored and applied to the thread later,
			// inside Start.
			testee.Name = BACKGROUND_THREAD_NAME;
			testee.BackgroundJob = bgJob;
		
			testee.Create();
			// TestBackgroundJob is an IBackgroundJob, so the worker calls its Start before setting
			// started and reaching the barrier; both assertions below therefore hold as soon as
			// Start returns.
			testee.Start();
		
			Assert.AreEqual( JobState.started, bgJob.JobState, "BackgroundJob.Start method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.started, 
			                 testee.State, 
			                 "Testee is not in started state" );

			testee = new Threading.BackgroundThreadController();
			
			TestSimpleBackgroundJob simpleBgJob = new TestSimpleBackgroundJob();
			testee.BackgroundJob = simpleBgJob;
		
			testee.Create();
			testee.Start();
		
			// The simple job has no Start callback, so its JobState stays created while the
			// controller reports started.
			Assert.AreEqual( JobState.created, simpleBgJob.JobState, "BackgroundJob.Start method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.started, 
			                 testee.State, 
			                 "Testee is not in started state" );

			testee = new Threading.BackgroundThreadController();
			simpleBgJob = new TestSimpleBackgroundJob();
			testee.BackgroundJob = simpleBgJob;
		
			// Start on an underConstruction controller calls Create itself, so the job still gets
			// created.
			testee.Start();
		
			Assert.AreEqual( JobState.created, simpleBgJob.JobState, "BackgroundJob.Start method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.started, 
			                 testee.State, 
			                 "Testee is not in started state" );

			try
			{
				// Start throws only in the started and destroyed states.
				testee.Start();
				
				Assert.Fail( "Start method was successfull although already created" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
			
			try
			{
				// Destroy on a started controller first force-stops the worker and then sets
				// destroyed, so the Start that follows throws.
				testee.Destroy();
				testee.Start();
				Assert.Fail( "Start method was successfull although already started" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}

			try
			{
				// The state is already destroyed, so Stop throws here and the Create after it is
				// never reached.
				testee.Stop();
				testee.Create();
				Assert.Fail( "Start method was successfull although already stopped" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}

			try
			{
				// Destroy rejects a controller that is already destroyed, so the exception comes
				// from Destroy.
				testee.Destroy();
				testee.Create();
				Assert.Fail( "Start method was successfull although already destroyed" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
		}
		
		[Test]
		public void TestStop()
		{
			// Test Stop
			// Must stop executing operation
			// Must change the state to stopped
			// Must call the proper callback method

			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
			TestBackgroundJob bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;
		
			// Start creates the job first, and that puts the job's own ExceptionHandler at index 1
			// of the chain, after the StandardExceptionHandler.
			testee.Start();
		
			// ForceStop calls PrepareToStop, aborts the thread and joins without a timeout. The
			// abort breaks the busy Work loop, and the worker's finally block calls the job's Stop
			// and sets stopped, so Join returns true.
			Assert.IsTrue( testee.ForceStop(), "Should return true since thread has successfully stopped" );
			Assert.AreEqual( JobState.stopped, bgJob.JobState, "BackgroundJob.Stop method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.stopped,
			                 testee.State, 
			                 "Testee is not in stopped state" );

			try
			{
				// StopThread rejects the stopped, destroyed and underConstruction states, and it
				// also rejects a controller without a thread.
				testee.ForceStop();
				Assert.Fail( "Force Stop method was successfull although already stopped" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}

			try
			{
				// Destroy from stopped calls the job's Destroy and sets destroyed, a state that
				// ForceStop then rejects.
				testee.Destroy();
				testee.ForceStop();
				Assert.Fail( "ForceStop method was successfull although already destroyed" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
			
			try
			{
				testee = new Threading.BackgroundThreadController();
				testee.ForceStop();
				Assert.Fail( "ForceStop method was successfull although BackgroundThreadController has just been created" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
		
			// test exception handler
			testee = new Threading.BackgroundThreadController();
			TestSimpleBackgroundJob simpleBgJob = new TestSimpleBackgroundJob();
			testee.BackgroundJob = simpleBgJob;
			// The simple job registers no handler of its own, so this one lands at index 1, behind
			// the StandardExceptionHandler added by the constructor.
			testee.RegisterExceptionHandler( new ExceptionHandler() );
			testee.Start();
			
			( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).ErrorType = typeof( System.Threading.ThreadAbortException );

			// Setting ErrorType after Start is enough because handlers are consulted only once the
			// abort raises ThreadAbortException; HandleException then finds this handler's exact
			// type match.
			Assert.IsTrue( testee.ForceStop(), "Should return true since thread has successfully stopped" );
			// Thread stopped hence notification of background job not stopped should be made
			Assert.AreEqual( JobState.created, 
			                 simpleBgJob.JobState, 
			                 "BackgroundJob should remain in working state since there is no callback in BackgroundJob when thread is stopped" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.stopped, 
			                 testee.State, 
			                 "Testee is not in stopped state" );
			
			// HasHandled shows that HandleException walked the chain past index 0, whose
			// StandardExceptionHandler accepts every exception without ending the walk.
			Assert.IsTrue( ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HasHandled, "ExceptionHandler should have been called" );
			Assert.AreSame( typeof( System.Threading.ThreadAbortException ), 
			                ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HandledException.GetType(), 
			                "Exception in ExceptionHandler is not the same as the caught one" );
	
			// Test timeout
			testee = new Threading.BackgroundThreadController();
			bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;
		
			testee.Start();
			// Start returns once the thread has reached the barrier, which it may not have left yet; an interrupt there ends it
			SpinWait.SpinUntil( () => testee.mThread.ThreadState == System.Threading.ThreadState.Running, 1000 );
		
			// TestBackgroundJob's Work is empty and its Done stays false, so the worker spins
			// without ever blocking. Interrupt takes effect only when a thread blocks, so
			// Join(100) times out and returns false while the state stays started.
			Assert.IsFalse( testee.Stop( 100 ), "Should have returned false since thread didn't terminate" );
			// The job's Stop is called only from the worker's finally block, which has not run, so
			// the job still reports started.
			Assert.AreEqual( JobState.started, bgJob.JobState, "BackgroundJob should remain in working state since there is no callback in BackgroundJob when thread is stopped" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.started,
			                 testee.State, 
			                 "Testee should still work" );
		
			// Test SimpleBackgroundJob
			testee = new Threading.BackgroundThreadController();
			
			simpleBgJob = new TestSimpleBackgroundJob();		
			testee.BackgroundJob = simpleBgJob;
		
			testee.Start();
		
			// The return value is not asserted, but the stopped state checked below requires the
			// interrupted worker to finish within the 100 ms join.
			testee.Stop( 100 );
			Assert.AreEqual( JobState.created, simpleBgJob.JobState, "BackgroundJob should be in created state since there was no notification of background job that thread has stopped" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.stopped,
			                 testee.State, 
			                 "Testee should have stopped" );

			testee = new Threading.BackgroundThreadController();
			
			simpleBgJob = new TestSimpleBackgroundJob();		
			testee.BackgroundJob = simpleBgJob;
		
			testee.Start();
		
			// With a timeout of -1, Join waits indefinitely, so Stop returns true once the worker
			// ends.
			Assert.IsTrue( testee.Stop(), "Should have returned true since thread didn't terminate" );
			Assert.AreEqual( JobState.created, simpleBgJob.JobState, "BackgroundJob should be in created state since there was no notification of background job that thread has stopped" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.stopped,
			                 testee.State, 
			                 "Testee should have been stopped" );
		}
		
		[Test]
		public void TestDestroy()
		{
			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
			TestBackgroundJob bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;
		
			testee.Create();
			testee.Start();
			// ForceStop already runs the job's Stop; Destroy from stopped only adds the call to
			// the job's Destroy.
			testee.ForceStop();
		
			testee.Destroy();
			
			Assert.AreEqual( JobState.destroyed, bgJob.JobState, "BackgroundJob.Destroy method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.destroyed,
			                 testee.State, 
			                 "Testee is not in destroyed state" );

			try
			{
				// A second Destroy throws because destroyed is a rejected state.
				testee.Destroy();
				Assert.Fail( "Destroy method was successfull although already stopped" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}
		
			try
			{
				testee = new Threading.BackgroundThreadController();
				// A fresh controller is underConstruction, which Destroy also rejects.
				testee.Destroy();
				Assert.Fail( "Destroy method was successfull although already destroyed" );
			}
			catch( ThreadStateException tse )
			{
				tse.ToString();
			}

			testee = new Threading.BackgroundThreadController();
			bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;

			testee.Start();
			
			// Destroy force-stops the started worker and waits for it. The job's Stop in the
			// worker's finally block therefore runs before Destroy calls the job's Destroy, so
			// destroyed is the job's last state.
			testee.Destroy();

			Assert.AreEqual( JobState.destroyed, bgJob.JobState, "BackgroundJob.Destroy method was not called" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.destroyed,
			                 testee.State, 
			                 "Testee is not in destroyed state" );


			testee = new Threading.BackgroundThreadController();
			TestSimpleBackgroundJob bgSimpleJob = new TestSimpleBackgroundJob();
			
			testee.BackgroundJob = bgSimpleJob;

			testee.Start();
			
			// The simple job gets neither Stop nor Destroy, so it stays created while the
			// controller still moves to destroyed.
			testee.Destroy();
			
			// Thread stopped without notification
			Assert.AreEqual( JobState.created, 
			                 bgSimpleJob.JobState, 
			                 "BackgroundJob should be in working state since there was no notification of background job that thread has stopped" );
			Assert.AreEqual( Threading.BackgroundThreadController.ThreadState.destroyed, 
			                 testee.State, 
			                 "Testee should have been stopped" );
		}
		
		[Test]
		public void TestRegisterExceptionHandler()
		{
			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
		
			// The count starts at 1 because the constructor registers a StandardExceptionHandler.
			Assert.AreEqual( 1, testee.mExceptionHandlerChain.Count, "There shouldn't be any error handlers registered yet" );
			IBackgroundJobExceptionHandler exceptionHandler = new ExceptionHandler();
			testee.RegisterExceptionHandler( exceptionHandler );
			Assert.AreEqual( 2, testee.mExceptionHandlerChain.Count, "There is supposed to be one error handlers registered now" );
		
			TestBackgroundJob bgJob = new TestBackgroundJob();
			testee.BackgroundJob = bgJob;
			testee.Create();

			// Create passes the job context to TestBackgroundJob, which registers its own handler
			// through it, bringing the count to 3.
			Assert.AreEqual( 3, testee.mExceptionHandlerChain.Count, "There are supposed to be two error handlers registered now" );
			
			try
			{
				// RegisterExceptionHandler rejects null with ArgumentNullException before anything
				// is added to the chain.
				testee.RegisterExceptionHandler( null );
				Assert.Fail( "RegisterExceptionHandler is supposed to throw a NullArgumentException" );
			}
			catch( ArgumentNullException ane )
			{
				ane.ToString();
			}
		}
		
		[Test]
		public void TestHandleException()
		{
			// first provoke ThreadAbortException and see if the registered exception handler will catch it
			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
			TestBackgroundJob bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;
		
			// Start implicitly creates the job, so the job's handler sits at index 1; the
			// ErrorType set below makes it match ThreadAbortException.
			testee.Start();
			
			( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).ErrorType = typeof( System.Threading.ThreadAbortException );

			// The abort is caught around the job's Work call and passed to HandleException, which
			// offers it to every handler in chain order.
			Assert.IsTrue( testee.ForceStop(), "Should return true since thread has successfully stopped" );
			
			// the registered ExceptionHandler should have handled this exception
			Assert.IsTrue( ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HasHandled, "ExceptionHandler should have been called" );
			Assert.AreSame( typeof( System.Threading.ThreadAbortException ), 
			                ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HandledException.GetType(), 
			                "Exception in ExceptionHandler is not the same as the caught one" );
		
		
			// Second provoke ThreadAbortException and see if the registered exception handler will catch it
		
			testee = new Threading.BackgroundThreadController();
			bgJob = new TestBackgroundJob();
			
			testee.BackgroundJob = bgJob;
			
			// Registered before Start, this handler takes index 1; the job's handler, registered
			// during the Create that Start triggers, takes index 2.
			testee.RegisterExceptionHandler( new ExceptionHandler() );

			testee.Start();
			
			( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).ErrorType = typeof( System.Threading.ThreadAbortException );
			( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).ThrowException = true;
			( ( ExceptionHandler )testee.mExceptionHandlerChain[ 2 ] ).ErrorType = typeof( System.Threading.ThreadAbortException );

			// The handler at index 1 throws after recording. HandleException catches and logs that
			// failure per handler and carries on, so the handler at index 2 still receives the
			// abort.
			Assert.IsTrue( testee.ForceStop(), "Should return true since thread has successfully stopped" );			

			// the registered ExceptionHandler should have handled this exception
			Assert.IsTrue( ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HasHandled, "ExceptionHandler should have been called" );
			Assert.AreSame( typeof( System.Threading.ThreadAbortException ), 
			                ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 1 ] ).HandledException.GetType(), 
			                "Exception in ExceptionHandler is not the same as the caught one" );
			// The user registered error handler should also have been called
			Assert.IsTrue( ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 2 ] ).HasHandled, "ExceptionHandler should have been called" );
			Assert.AreSame( typeof( System.Threading.ThreadAbortException ), 
			                ( ( ExceptionHandler )testee.mExceptionHandlerChain[ 2 ] ).HandledException.GetType(), 
			                "Exception in ExceptionHandler is not the same as the caught one" );
		}
		
		[Test]
		public void TestName()
		{
			// test setting name before the thread is started
			Threading.BackgroundThreadController testee = new Threading.BackgroundThreadController();
			
			TestBackgroundJob bgJob = new TestBackgroundJob();
			
			// With no thread yet, SetThreadName returns true, so the name is stored exactly as
			// given.
			testee.Name = BACKGROUND_THREAD_NAME;
			Assert.IsTrue( testee.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                            "BackgroundControl name does not start with the correct name" );
			testee.BackgroundJob = bgJob;
			
			testee.Create();
			// Start names the thread as the stored name followed by its ManagedThreadId, which is
			// why these checks use StartsWith rather than equality.
			testee.Start();
		
			Assert.IsTrue( testee.mThread.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                             "Thread name does not start with the correct name" );
			
			// The thread already has a name, so SetThreadName returns false and neither the stored
			// name nor the thread name changes. Because the changed name does not begin with the
			// original one, the StartsWith checks would catch a rename.
			testee.Name = CHANGED_BACKGROUND_THREAD_NAME;
			Assert.IsTrue( testee.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                            "BackgroundControl name does not start with the correct name" );
			Assert.IsTrue( testee.mThread.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                             "Thread name should not have changed" );
		
			// test seting name after the thread has been started
			testee = new Threading.BackgroundThreadController();
			
			bgJob = new TestBackgroundJob();			
			testee.BackgroundJob = bgJob;
			
			// With no name set, Start leaves the thread unnamed, so the later assignment names the
			// running thread directly.
			testee.Start();
			
			testee.Name = BACKGROUND_THREAD_NAME;
			Assert.IsTrue( testee.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                            "BackgroundControl name does not start with the correct name" );
			Assert.IsTrue( testee.mThread.Name.StartsWith( BACKGROUND_THREAD_NAME ), 
			                             "Thread name does not start with the correct name" );
		}
		
		// Members
		
		private static string BACKGROUND_THREAD_NAME = "BackgroundThread";
		/// <summary>
		/// Both names serve as prefixes; this one does not start with BACKGROUND_THREAD_NAME, so it
		/// cannot pass the prefix checks by accident.
		/// </summary>
		private static string CHANGED_BACKGROUND_THREAD_NAME = "ChangedBackgroundThread";
	};
}
