/*
 * A configurable test handler: it claims exceptions whose exact type equals ErrorType and records
 * that it ran and what it received. It can also throw afterwards, which exercises the controller's
 * per-handler error catching.
 */
using System;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
	public class ExceptionHandler : IBackgroundJobExceptionHandler
	{
		public Type ErrorType
		{
			get{ return mErrorType; }
			set{ mErrorType = value; }
		}
		
		public bool HasHandled
		{
			get{ return mHasHandled; }
			set{ mHasHandled = value; }
		}
		
		public bool ThrowException
		{
			get{ return mThrowException; }
			set{ mThrowException = value; }
		}
		
		public Exception HandledException
		{
			get{ return mHandledException; }
			set{ mHandledException = value; }
		}
		
		/* ################ */		
		// IBackgroundJobExceptionHandler interface
		/* ################ */		
		
		public bool CanHandleException( Exception exception )
		{
			// A null ErrorType never matches, and subclasses do not match either because the types
			// are compared exactly.
			return mErrorType != null && mErrorType == exception.GetType();
		}

		public void HandleException( Exception exception )
		{
			HasHandled = true;
			mHandledException = exception;
			
			if ( mThrowException )
			{
				// This is thrown after recording, so HasHandled and HandledException stay set
				// while the controller logs the exception and moves on to the next handler.
				throw new Exception(); // throw a non handled exception
			}
		}
		
		// Members
		private Type mErrorType;
		private bool mHasHandled;
		private bool mThrowException;
		private Exception mHandledException;
	}
}
