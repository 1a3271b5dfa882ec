#region using directives

using System;
using System.IO;

#endregion

namespace Welrelia.Core.Common.Logging {
	/// <summary>
	/// A simple layout that formats the log spew as "Logger, LEVEL - MESSAGE".
	/// </summary>
	/// <remarks>
	/// <para>
	/// WelreliaLayout that formats the log spew as &quot;<b>Logger, LEVEL - message</b>&quot;, where message 
	/// is the WelreliaLoggingEvent.RenderedMessage string.
	/// </para>
	/// </remarks>
	internal class WelreliaLogLayoutLoggerLevel : WelreliaLayoutSkeleton {

		public override void ActivateOptions(){

		}

		/// <summary>
		/// Produces a simple formatted output.
		/// </summary>
		/// <descriptioin>
		/// Output is of the form &quot;<b>Logger, LEVEL - message</b>&quot; where 
		/// message is the literal string containing the message.
		/// </descriptioin>
		/// <param name="writer">The TexTWriter to write the formatted event to</param>
		/// <param name="WelreliaLoggingEvent">the event to format</param>
		/// <exception cref="System.ArgumentNullException">
		/// <para>Thrown when <paramref name="WelreliaLoggingEvent" /> is null.</para>
		/// </exception>
		/// <exception cref="System.IO.IOException">There was a problem writing the output 
		/// to the <see cref="System.IO.TextWriter" />.</exception>
		internal override void Format(TextWriter writer, WelreliaLoggingEvent WelreliaLoggingEvent) {

			if (WelreliaLoggingEvent == null) {
				throw new ArgumentNullException("WelreliaLoggingEvent");
			}


			writer.Write(String.Format("Logger({0}), Level({1}) - ", WelreliaLoggingEvent.WelreliaLogger != null ? WelreliaLoggingEvent.WelreliaLogger.Name : "",WelreliaLoggingEvent.LogLevel));
			WelreliaLoggingEvent.WriteRenderedMessage(writer);
			writer.WriteLine();

		}
	}
}
