using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Logging
{
	/// <summary>
	/// Parameters by name; names match case-insensitively.
	/// </summary>
	internal class ParameterDict : Dictionary<string, Parameter>
	{
		public ParameterDict() : base(StringComparer.OrdinalIgnoreCase)
		{
		}
	}
}
