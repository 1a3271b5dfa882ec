using System;
using System.Collections.Generic;
using System.Threading;

using Welrelia.Core.Common;

using DRAVOLIO.XTrace;
using DRAVOLIO.XTrace.Rendering;

using log4net;

namespace Welrelia.Core.Common.Threading
{
	public class BackgroundThreadController
	{
		public enum ThreadState
		{
			underConstruction,
			created,
			started,
			stopped,
			destroyed
		};
		
		public ISimpleBackgroundJob BackgroundJob
		{
			get
			{
				return mBackgroundJob;
			}
			set
			{
				mBackgroundJob = value;
			}
		}
		
		// the thread will only be renamed during 
		// is creation if no other name has been set previously
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				if ( SetThreadName( value ) )
				{
					mName = value;
				}
			}
		}
		
		public ThreadState State
		{
			get
			{
				return mState;
			}
			private set
			{
				mState = value;
			}
		}
		
		// the jobContext provide the possibility to call methods on the background
		// thread controller
		private readonly JobContextAdapter mJobContext;
		
		// default thread priority is normal, since this is the default. Using normal 
		// priority, the thread does not need to be affected by recources locking nor
		// is it reponsible for locking resources that would need the thread to be in 
		// a higher priority.
		private readonly ThreadPriority mPriority = ThreadPriority.Normal;
		
		// the barrier is set to 2 because both the thread creating the thread and the thread
		// itself will wait for the other thread which in sum is 2
		private readonly SimpleCyclicBarrier mBarrier = new SimpleCyclicBarrier( 2 );
		
		// need to be internal in order to be able to test wheteher exceptions are correctly
		// handled in the unit tests
		internal List < IBackgroundJobExceptionHandler > mExceptionHandlerChain = 
				new List < IBackgroundJobExceptionHandler >( );
		
		public BackgroundThreadController( ThreadPriority priority )
		{
			mPriority = priority;
			mJobContext = new JobContextAdapter( this );
			
			RegisterExceptionHandler( new StandardExceptionHandler() );
		}

		public BackgroundThreadController( ) : this( ThreadPriority.Normal )
		{
		}

		public void Create( )
		{
			if ( mState != ThreadState.underConstruction )
			{		
				throw new ThreadStateException( 
				              WelreliaException.RetrieveErrorText( Error.ThreadBadStateTransition, 
				                                                mState, "Create" ) );
			}
			
			AssertNotNull( mBackgroundJob, "No background job available to create thread for" );
			
			try
			{
				mBackgroundJob.Create( mJobContext );

				mState = ThreadState.created;
			}
			catch ( System.Exception e )
			{
				HandleException( e );
				throw;
			}
		}

		public void Start( )
		{
			if ( mState == ThreadState.started ||
			     mState == ThreadState.destroyed )
			{		
				throw new ThreadStateException( 
				              WelreliaException.RetrieveErrorText( Error.ThreadBadStateTransition, 
				                                                mState, "Start" ) );
			}
			
			if ( mState == ThreadState.underConstruction )
			{
				Create();
			}
			
			mThread = new Thread( new ThreadStart( this.RunBackgroundThread ) );
			
			if( mName != null )
			{
				SetThreadName( mName );
			}
			
			mThread.Start( );
			
			// wait until the thread has been started
			mBarrier.Await();
		}

		public bool Stop( )
		{
			return StopThread( false, -1 );
		}
		
		public bool Stop( int timeOut )
		{
			return StopThread( false, timeOut );
		}
		
		public bool ForceStop( )
		{
			return StopThread( true, -1 );
		}

		public void Destroy( )
		{
			if ( mState == ThreadState.destroyed ||
			     mState == ThreadState.underConstruction )
			{		
				throw new ThreadStateException( 
				              WelreliaException.RetrieveErrorText( Error.ThreadBadStateTransition, 
				                                                mState, "Destroy" ) );
			}
			
			// Force the stop of the thread. Cannot destroy the thread
			// while thread i running.
			if ( mState == ThreadState.started )
			{
				ForceStop();
			}
			
			// only call destroy on the client-registered task if the BackgroundThreadController
			// has created it. 
			// This is different to ISimpleBackgroundJob since the client has to delegate the
			// destruction to the BackgroundThreadController.
			try
			{
				if ( mBackgroundJob is IBackgroundJob )
				{
					( ( IBackgroundJob )mBackgroundJob ).Destroy();
				}

				mState = ThreadState.destroyed;
			}
			catch ( System.Exception e )
			{
				HandleException( e );
			}
		}
		
		public void RegisterExceptionHandler( IBackgroundJobExceptionHandler exceptionHandler )
		{
			AssertNotNull( exceptionHandler, "Exception handler reference is not allowed to be null" );
			
			mExceptionHandlerChain.Add( exceptionHandler );
		}

		private void RunBackgroundThread( )
		{
			Thread.CurrentThread.Priority = mPriority;
			
			ThreadManager.Add( Thread.CurrentThread.Name, ThreadManager.GetCurrentThreadId() );
			
			// call start on the client registered task if the BackgroundThreadController
			// has created it
			if ( mBackgroundJob is IBackgroundJob )
			{
				try
				{
					( ( IBackgroundJob )mBackgroundJob ).Start();
				}
				catch ( System.Exception e )
				{
					HandleException( e );
					mState = ThreadState.stopped;
					mBarrier.Await();
					return;
				}
			}
			
			// state set to started must be set from within the thread
			mState = ThreadState.started;
			
			try
			{
				mBarrier.Await();
				
				// if it is an IBackgroundJob call job->work as long as job is not done
				// else call job->work undefinitely
				if ( mBackgroundJob is IBackgroundJob )
				{
					bool isDone = false;
					do
					{
						try
						{
							if ( ! ( isDone = ( ( IBackgroundJob )mBackgroundJob ).Done ) )
							{
								mBackgroundJob.Work();
							}
						}
						catch( System.Exception e )
						{
							HandleException( e );
						}
					} 
					while ( isDone == false );
				}
				else
				{
					try
					{
						mBackgroundJob.Work();
					}
					catch( System.Exception e )
					{
						HandleException( e );
					}
				}
			}
			catch( System.Exception e )	// if exception was not cought within work loop catch it here
			{
				HandleException( e );
			}
			finally
			{
				// call stop on the client registered task if the BackgroundThreadController
				// has created it
				if ( mBackgroundJob is IBackgroundJob )
				{
					try
					{
						( ( IBackgroundJob )mBackgroundJob ).Stop();
					}
					catch ( System.Exception e )
					{
						HandleException( e );
					}
				}
				
				mState = ThreadState.stopped;
				
				ThreadScheduler.Instance.Reset( );
			}
		}
		
		// Try to give given name to thread
		// The name will be given if the thread' name has not already been 
		// set to a differnt name
		// retruns true if the name was successfully assigned
		private bool SetThreadName( string threadName )
		{
			if ( mThread == null || ( mThread != null && mThread.Name == null ) )
			{
				if ( mThread != null )
				{
					mThread.Name = ( threadName ?? "---" ) + mThread.ManagedThreadId;
				}
				
				return true;
			}
			
			return false;
		}
		
		// stop the thread
		private bool StopThread( bool abortThread, int timeOut )
		{
			if ( mState == ThreadState.stopped ||
			     mState == ThreadState.destroyed ||
			     mState == ThreadState.underConstruction ||
			     mThread == null )
			{
				throw new ThreadStateException( 
				              WelreliaException.RetrieveErrorText( Error.ThreadBadStateTransition, 
				                                                mState, "StopThread" ) );
			}
			
			// If it implements IBackgroundJob, call Stop on it as it is supposed
			// to make this method return.
			// One can still then join the thread for a given timeout before killing it 
			if ( mBackgroundJob is IBackgroundJob )
			{
				try
				{
					( ( IBackgroundJob )mBackgroundJob ).PrepareToStop();
				}
				catch( System.Exception e )
				{
					HandleException( e );
				}
			}

			// the thread may not be in the wait state, hence interrupt or abort it
			// this could of course also be used as the only way 
			if ( abortThread )
			{
				mThread.Abort();
			}
			else
			{
				mThread.Interrupt();
			}
			// wait for thread to terminate with or without timeout
			return mThread.Join( timeOut );
		}

		// from within the thread
		private void HandleException( System.Exception exception )
		{
			ILog log = LogManager.GetLogger( "Application.BackgroundThreadController.HandleException" );
			log.Info( new Render( "Name", Name ).SetMessage( "handle Exception called with exception" ),
			          exception );
		
			// the thread may caught an exception while being in the wait state
			// Thus interrupt it in order set it back into the ready state - rollback
			ThreadScheduler.Instance.Reset( );
			
			foreach ( IBackgroundJobExceptionHandler handler in mExceptionHandlerChain )
			{
				try
				{
					if ( handler.CanHandleException( exception ) )
					{
						handler.HandleException( exception );
					}
				}
				catch( System.Exception notCatchedException )
				{
					ILog log2 = LogManager.GetLogger( "Application.BackgroundThreadController.HandleException" );
					log2.Warn( new Render( new Render( "Name", Name ), new Render( "ExceptionToHandle", exception ) )
									.SetMessage( "Exception caught during HandleException" ),
					           notCatchedException );
				}
			}
		}
		
		private static void AssertNotNull( System.Object objRef, string errorMessage )
		{
			if ( objRef == null )
			{
				throw new ArgumentNullException( errorMessage );
			}
		}

		private class JobContextAdapter : IBackgroundJobContext
		{
			// Methods
			
			public JobContextAdapter( BackgroundThreadController backgroundThread )
			{
				mBackgroundThread = backgroundThread;
			}
						
			public void RegisterExceptionHandler( IBackgroundJobExceptionHandler exceptionHandler )
			{
				mBackgroundThread.RegisterExceptionHandler( exceptionHandler );
			}
		
			// Members
				
			private readonly BackgroundThreadController mBackgroundThread;
		};

		private class StandardExceptionHandler : IBackgroundJobExceptionHandler
		{
			public bool CanHandleException( Exception exception )
			{
				return true;
			}

			public void HandleException( Exception exception )
			{
				// this method is put here for debugging purposes, hence
				// one can examine the exceptions that made the thread stop
				// either using the debugger or from here using code
				// e.g. create a local var exception = e
				for ( Exception ex = exception; ex != null; ex = ex.InnerException )
				{
					if( ex.InnerException != null )
					{
						// this could be used to examine exception by setting a
						// breakpoint here and displaying 'ex'
					}
				}
			}
		};
		
		// Members
		 		
		private ISimpleBackgroundJob mBackgroundJob;
		
		private string mName;
		private ThreadState mState;
		
		internal Thread mThread;
	}
}
