/*
 * Invokes a stored delegate with stored arguments, moving the call to a control's UI thread when a
 * control is given and its handle exists. Every constructor chains to the last one, which defaults
 * to a blocking Invoke and no arguments.
 */
using System;
using System.Windows.Forms;

namespace Welrelia.Core.Common.Conditions
{
	/// <summary>
	/// This operation executes and invokes a delegate
	/// </summary>
	public class ExecuteMethodOperation : ConditionOperation
	{
		public ExecuteMethodOperation( Delegate methodDelegate )
			: this( null, methodDelegate, false, null )
		{ }

		public ExecuteMethodOperation( Delegate methodDelegate, params object[] args )
			: this( null, methodDelegate, false, args )
		{ }

		public ExecuteMethodOperation( Control control, Delegate methodDelegate )
			: this( control, methodDelegate, false, null )
		{ }


		public ExecuteMethodOperation( Control control, Delegate methodDelegate, params object[] args )
			: this( control, methodDelegate, false, args )
		{ }

		public ExecuteMethodOperation( Control control, Delegate methodDelegate, bool useBeginInvoke )
			: this( control, methodDelegate, useBeginInvoke, null )
		{ }

		public ExecuteMethodOperation( Control control, Delegate methodDelegate, bool useBeginInvoke, params object[] args )
		{
			mControl = control;
			mUseBeginInvoke = useBeginInvoke;
			mMethodDelegate = methodDelegate;
			mArgs = args;
		}

		public override void Execute()
		{
			// Without a control, or before the control's handle is created, the delegate runs on
			// the calling thread. Invoke blocks until the UI thread has run it, while BeginInvoke
			// queues it and returns at once.
			if ( mControl != null && mControl.IsHandleCreated )
			{
				
				MethodInvoker method = new MethodInvoker( ExecuteInternal );

				if ( mUseBeginInvoke )
					mControl.BeginInvoke( method );
				else
					mControl.Invoke( method );
			}
			else
			{
				ExecuteInternal();
			}
		}

		/// <exception cref="System.Reflection.TargetInvocationException"></exception>
		private void ExecuteInternal()
		{
			// A null mArgs means the delegate is called with no arguments. An exception thrown by
			// the target arrives wrapped in a TargetInvocationException.
			mMethodDelegate.DynamicInvoke( mArgs );
		}
		private Control mControl;
		private bool mUseBeginInvoke;
		private Delegate mMethodDelegate;
		private object[] mArgs;
	}
}
