using System;

namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// A state that may stand for an exception.
	/// </summary>
	public interface IPossibleExceptionState
	{
		bool ExceptionOccured { get; }
		Exception Exception { get; }
	}
}
