/*
 * Singleton message source labelled "RackSource", with black on light pink colours. The static
 * constructor builds the single instance and stores it in the base class's Instance.
 */
using System.Collections.Generic;
using Welrelia.Core.Common;
using System.Drawing;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public class RackSource : AbstractSingletonSource<RackSource>
    {
        static RackSource()
        {
            AbstractSingletonSource<RackSource>.Instance = new RackSource();
        }

        private RackSource()
            : base()
        {
            Init("RackSource", Color.Black, Color.LightPink);
        }

        /// <summary>
        /// necessay, to bind the instance to the framwork
        /// </summary>
        static public RackSource SingletonInstance { get { return Instance; } }


        /// <summary>
        /// Ignores msg and returns a new dictionary holding one entry whose key and value are both
        /// empty strings.
        /// </summary>
        public override Dictionary<string, string> Parse(string msg)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            res[""] = "";
            return res;
        }
    }

}
