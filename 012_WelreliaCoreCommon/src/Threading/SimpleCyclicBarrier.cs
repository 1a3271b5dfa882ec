using System;
using System.Threading;

namespace Welrelia.Core.Common.Threading
{
	/// <summary>
	///		<para>
	///			This is a simplified version of a cyclic barrier.
	///		</para>
	///		<para>
	///			A cyclic barrier lets a set of threads wait for each other to reach a common
	///			barrier point. CyclicBarriers are useful in programs involving a fixed sized
	///			party of threads that must occasionally wait for each other.
	///		</para>
	///		<para>
	///			The barrier is called cyclic because it can be re-used after the waiting
	///			threads are released.
	///		</para>
	/// </summary>
	public class SimpleCyclicBarrier
	{
		private int mParties;
		private int mCount;
		private object mSyncObj = new object();
		private bool mBroken;
		private long mGeneration;

		public SimpleCyclicBarrier(int parties)
		{
			if (parties <= 0)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			mParties = parties;
			mCount = parties;
		}

		/// <summary>
		/// The Parties defines how many calls to <see cref="Await()"/> are needed to release all threads.
		/// </summary>
		public int Parties
		{
			get { return mParties; }
		}

		/// <summary>
		/// Gets the number of threads currently waiting
		/// </summary>
		public int NumberWaiting
		{
			get { lock (mSyncObj) return (mParties - mCount);}
		}

		/// <summary>
		/// Waiting until all designated (<see cref="Parties"/>) threads are waiting.
		/// </summary>
		/// <returns>Remaining count at the barrier when this thread arrived; the last arriving thread gets 0.</returns>
		public int Await()
		{
			lock (mSyncObj)
			{
				int lPosition = --mCount;
				long lGeneration = mGeneration;
				if (mBroken)
				{
					// if broken throw exception
					throw new BrokenBarrierException();
				}
				if (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested)
				{
					BreakBarrier();
					throw new BrokenBarrierException(WelreliaException.RetrieveErrorText(Error.ThreadBadStateTransition, new object[] { "AWait" }));
				}
				if (lPosition == 0)
				{
					NextGeneration();
				}
				else
				{
					try
					{
						Monitor.Wait(mSyncObj);
					}
					catch (ThreadInterruptedException lEx)
					{
						// Interrupted. Break barrier and re-throw exception.
						BreakBarrier();
						throw lEx;
					}
					catch (ThreadAbortException lEx)
					{
						// Aborted. Break barrier and re-throw exception.
						BreakBarrier();
						throw lEx;
					}
					// Check again... Maybe he was signaled cause barrier is broken or was reset.
					if (mBroken || lGeneration> mGeneration)
					{
						throw new BrokenBarrierException();
					}
				}
				return lPosition;
			}
		}

		/// <summary>
		/// Determines whether that barrier is broken or not
		/// </summary>
		/// <returns>True if the barrier is broken.</returns>
		public bool IsBroken()
		{
			lock (mSyncObj)
				return mBroken;
		}

		/// <summary>
		/// Resets the barrier to its initial state.  If any parties are
		/// currently waiting at the barrier, they will return with a
		/// <see cref="BrokenBarrierException"/>.: 
		/// Note that resets <em>after</em> a breakage has occurred for other reasons can be complicated to
		/// carry out; threads need to re-synchronize in some other way, and
		/// choose one to perform the reset. It may be preferable to
		/// instead create a new barrier for subsequent use.
		/// </summary>
		public void Reset()
		{
			lock (mSyncObj)
			{
				mGeneration -= 4;
				mBroken = false;
				mCount = mParties;
				Monitor.PulseAll(mSyncObj);
			}
		}

		#region Private methods

		/// <summary>
		/// breaks barrier and informs all waiting threads
		/// </summary>
		private void BreakBarrier()
		{
			mBroken = true; 
			Monitor.PulseAll(mSyncObj);
		}

		/// <summary>
		/// initiates a new cycle 
		/// </summary>
		private void NextGeneration()
		{
			mCount = Parties;
			++mGeneration;
			Monitor.PulseAll(mSyncObj);
		}
		#endregion
	}
}
