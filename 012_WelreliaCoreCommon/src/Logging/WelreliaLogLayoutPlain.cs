using System;
using System.IO;

namespace Welrelia.Core.Common.Logging
{
	/// <summary>
	/// Plain text layout pattern for logging.
	/// </summary>
	public class WelreliaLogLayoutPlain : WelreliaLayoutSkeleton
	{
		/// <summary>
		/// Signals the construction, that this pattern is ready
		/// and no additional information (beside this pattern) is needed.
		/// </summary>
		public override void ActivateOptions()
		{
			//right, method empty!
		}

		/// <summary>
		/// Internal formatting method.
		/// </summary>
		/// <param name="writer"><see cref="System.IO.TextWriter"/></param>
		/// <param name="WelreliaLoggingEvent">Holder of the output information.</param>
		internal override void Format(TextWriter writer, WelreliaLoggingEvent WelreliaLoggingEvent)
		{
			if (WelreliaLoggingEvent == null)
			{
				throw new ArgumentNullException("WelreliaLoggingEvent");
			}
			WelreliaLoggingEvent.WriteRenderedMessage(writer);
			writer.WriteLine();
		}
	}
}
