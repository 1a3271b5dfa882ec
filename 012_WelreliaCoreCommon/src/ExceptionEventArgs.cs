/*
 * Event arguments that carry one exception, given at construction and exposed read-only.
 */
using System;
namespace Welrelia.Core.Common
{
	public class ExceptionEventArgs : EventArgs
	{
		public ExceptionEventArgs(System.Exception ex)
		{
			mException = ex;
		}
		
		private System.Exception mException;
		public System.Exception Exception
		{
			get { return mException;}
		}
	}
}
