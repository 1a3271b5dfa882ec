/*
 * Runs a wrapped command. If the command throws, the exception is raised as an ExceptionProcessing
 * event with this wrapper as sender, and Execute returns false instead of rethrowing.
 */
using System;

namespace Welrelia.Core.Common
{
	public class ExceptionWrapperCommand : ICommand
	{
		[ CLSCompliant( false ) ]
		public ExceptionWrapperCommand( ICommand command )
		{
			mCommand = command;
		}

		public ICommand WrappedCommand
		{
			get { return mCommand; }
		}

		#region ICommand Members

		public bool Execute()
		{
			try
			{
				return mCommand.Execute();
			}
			catch ( Exception ex )
			{
				ExceptionProcessing.RaiseExceptionEvent( this, ex );
			}
			return false;
		}

		#endregion

		#region Internal Members

		private ICommand mCommand;

		#endregion
	}
}
