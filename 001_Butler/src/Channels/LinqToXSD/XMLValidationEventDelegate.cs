/*
 * Defines the callback shape for validation events: a sender plus XmlValidationEventArgs.
 */
using System.Xml.Schema;

namespace Butler.Channels.LinqToXSD
{
    public delegate void XmlValidationEventHandler(object sender, XmlValidationEventArgs args);
}
