using System;

namespace Welrelia.Core.Common.Threading
{
	// thrown by the thread any other threads currently waiting on the barrier.
	public class BrokenBarrierException : SystemException
	{
		public BrokenBarrierException( ) : base( )
		{
		}
		
		public BrokenBarrierException( string Message ) : base( Message )
		{
		}
	}
}
