/*
 * A log4net layout that writes each entry as an Entry element carrying its date, framed by
 * MachineStates header and footer tags; ActivateOptions applies the pattern set in code.
 */
using log4net;
using log4net.Layout;

namespace Welrelia.Core.Common.Logging
{
	public class WelreliaPatternLayout : PatternLayout
	{
		public WelreliaPatternLayout()
		{
			ConversionPattern = "<Entry Date=\"%date\">%newline%message%newline</Entry>%newline";
			Header = "<MachineStates>";
			Footer = "</MachineStates>";

			ActivateOptions();
		}
	}
}
