/*
 * Gives typed access to the channel specification, reading channels, functional blocks and
 * connection codes from the root element. Lookups find a channel by ID and resolve a channel's
 * data points through its functional block references. The parameterless Load reads the copy of
 * Channels.xml embedded in this assembly.
 */
using System;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Schema;
using System.Xml;
using Butler.Channels.LinqToXSD.Interface;
using System.Reflection;
using System.Linq;
using Butler.Channels.Xml.Channels;

namespace Butler.Channels.LinqToXSD
{
    /// <summary>
    /// Manager class for "Channels.xml"
    /// </summary>
    public class ChannelsManager : ManagerBase<ChannelsManager, ButlerEasySpecification>
    {
        #region Public Properties

        public const string DEFAULTCHANNELXMLNAME = "Channels.xml";

        public ChannelsType Channels
        {
            get
            {
                return this.RootElement.Channels;
            }
        }

        public FunctionalBlocksType FunctionBlocks
        {
            get
            {
                return this.RootElement.FunctionalBlocks;
            }
        }

        public ConnectionCodesType ConnectionCodes
        {
            get
            {
                return this.RootElement.ConnectionCodes;
            }
        }
        #endregion	Public Properties
        #region Public Methods
        /// <summary  type="member">
        /// <desc>
        /// <p>Find a Channel instance with a specified ID</p></desc>
        /// </summary>
        public ChannelType FindChannel(int channelID)
        {
            var channels = from c in this.Channels.Channel
                           where c.ID == channelID
                           select c;
            // The first channel with the ID wins; no match gives null rather than an exception.
            if (channels.Count() > 0)
            {
                return channels.ElementAt(0);
            }
            return null; // not found
        }

        /// <summary  type="member">
        /// <desc>
        /// <p>Finds all associated DataPoints for a given channel</p></desc>
        /// </summary>
        public DataPointType[] FindDataPoints(ChannelType channel)
        {
            // Each FB entry of the channel names a functional block ID and a data point name, and
            // a data point is returned when both match. Results follow the order of the channel's
            // FB entries, an empty array means no reference resolved, and duplicate matches appear
            // more than once.
            var dpoints = from fb in channel.FBList.FB
                          from f in this.FunctionBlocks.FunctionalBlock
                          from dp in f.DataPoint
                          where f.ID == fb.ID && dp.Name == fb.DPName
                          select dp;
            return dpoints.ToArray();
        }
        #endregion	Public Methods

        public static ChannelsManager Load()
        {
            var dll = typeof(ChannelsManager).Assembly;
            // The resource name is the namespace plus the file name:
            // "Butler.Channels.LinqToXSD.Channels.xml".
            var resource = string.Format("{0}.{1}", typeof(ChannelsManager).Namespace, DEFAULTCHANNELXMLNAME);
            var stream = dll.GetManifestResourceStream(resource);
            if (stream == null)
            {
                throw new LinqToXsdException(String.Format("Resource '{0}' not found in Assembly {1}", resource, dll.FullName));

            }
            // Parsing is handed to the base Load overload that takes a reader.
            using (stream)
            using (var reader = new XmlTextReader(stream))
            {
                return Load(reader);
            }
        }


        protected override void ApplyCustomizedVerification()
        {
        }
    }
}
