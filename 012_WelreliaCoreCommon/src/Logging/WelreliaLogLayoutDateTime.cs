using System;
using System.IO;

namespace Welrelia.Core.Common.Logging
{
	/// <summary>
	/// Standard WelreliaLog pattern for logging.
	/// </summary>
	public class WelreliaLogLayoutDateTime : WelreliaLayoutSkeleton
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
			writer.Write(String.Format("{0} - ", WelreliaLoggingEvent.TimeStamp.ToString("s")));
			WelreliaLoggingEvent.WriteRenderedMessage(writer);
			writer.WriteLine();
		}
	}
}
