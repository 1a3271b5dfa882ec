/*
 * Base for log layouts that accept only WelreliaLoggingEvent. The public Format checks the event
 * type, throws ArgumentException for any other event and forwards to an internal abstract Format.
 * Because that member is internal abstract, subclasses can only be written inside this assembly.
 */
using System;
using log4net.Core;

namespace Welrelia.Core.Common.Logging
{
    public abstract class WelreliaLayoutSkeleton : log4net.Layout.LayoutSkeleton
    {
        #region LayoutSkeleton Members

        public abstract override void ActivateOptions ();

        public override void Format(System.IO.TextWriter writer, LoggingEvent loggingEvent)
        {
            if (!(loggingEvent is WelreliaLoggingEvent))
                throw new ArgumentException("Logging even is not of type WelreliaLoggingEvent. Please ensure to log ONLY by using the Welrelia WelreliaLogger Framework!");

            Format(writer, loggingEvent as WelreliaLoggingEvent);
        }

        #endregion

        #region internal abstract methods

        internal abstract void Format (System.IO.TextWriter writer, WelreliaLoggingEvent WelreliaLoggingEvent);

        #endregion
    }
}
