/*
 * Carries the details of a failed assertion to event handlers. The message, detailed message and
 * stack trace are set once in the constructor and are read-only. Cancel, AlarmMailSent and
 * WaitForUserToAttach are plain flags that any handler can set and read back.
 */
using System;

namespace Welrelia.Core.Common
{
	public class AssertEventArgs : System.EventArgs
	{
		private bool mCancel;
		public bool Cancel { get { return this.mCancel; } set { this.mCancel = value; } }

		private string mMessage = "";
		public string Message { get { return this.mMessage; } }

		private string mDetailledMessage = "";
		public string DetailledMessage { get { return this.mDetailledMessage; } }

		private string mStackTrace = "";
		public string StackTrace { get { return this.mStackTrace; } }

		private bool mAlarmMailSent;
		public bool AlarmMailSent
		{
			get { return this.mAlarmMailSent; }
			set { this.mAlarmMailSent = value; }
		}

		private bool mWaitForUserToAttach;
		public bool WaitForUserToAttach
		{
			get { return this.mWaitForUserToAttach; }
			set { this.mWaitForUserToAttach = value; }
		}

		/// <summary>
		/// Null arguments are stored as given and replace the empty-string defaults of the fields.
		/// </summary>
		public AssertEventArgs(string message, string detailledMessage, string stackTrace)
		{
			mMessage = message;
			mDetailledMessage = detailledMessage;
			mStackTrace = stackTrace;
		}
	}
}
