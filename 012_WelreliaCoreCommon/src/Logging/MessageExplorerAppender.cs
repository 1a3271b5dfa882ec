/*
 * Acts as a log4net appender that forwards each event's rendered message, with a note naming the
 * logger, to a SimpleSource. The source is built from the ID and colours given to the constructor
 * and exposed through MessageExplorerSource.
 */
using log4net.Appender;
using log4net.Core;

namespace Welrelia.Core.Common.Logging
{
	public class MessageExplorerAppender : AppenderSkeleton
	{
		private MessageExplorerBase.Sources.SimpleSource mSource;

		public MessageExplorerBase.Sources.SimpleSource MessageExplorerSource
		{
			get { return mSource; }
		}

		public MessageExplorerAppender( string sourceID, System.Drawing.Color foreClr, System.Drawing.Color backClr )
		{
			mSource = new MessageExplorerBase.Sources.SimpleSource( sourceID, foreClr, backClr );
		}

		protected override void Append( LoggingEvent loggingEvent )
		{
			mSource.Add( loggingEvent.RenderedMessage, "Name of Logger: " + loggingEvent.LoggerName );
		}
	}
}
