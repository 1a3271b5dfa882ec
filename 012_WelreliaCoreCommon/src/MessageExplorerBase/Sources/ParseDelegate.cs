using System.Collections.Generic;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
	/// <summary>
	/// Splits a message text into named details (SimpleSource.Parse).
	/// </summary>
	public delegate Dictionary<string, string> ParseDelegate(string msg);
}
