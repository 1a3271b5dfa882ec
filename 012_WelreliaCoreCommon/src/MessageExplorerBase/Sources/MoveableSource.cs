/*
 * Provides the single MoveableSource message source, built once by the static constructor with a
 * fixed name and two colours and exposed through SingletonInstance.
 */
using Welrelia.Core.Common.Logging;
using System.Collections.Generic;
using System.Drawing;
using Welrelia.Core.Common;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public class MoveableSource : AbstractSingletonSource<MoveableSource>
    {
        static MoveableSource()
        {
            Instance = new MoveableSource();
        }

        private MoveableSource()
        {
            Init("MoveableSource", Color.Black, Color.BlanchedAlmond);
        }
        

        public static MoveableSource SingletonInstance
        {
            get
            {
                return Instance;
            }
        }


                
        /// <summary>
        /// Ignores msg and returns a new one-entry dictionary that maps an empty key to an empty
        /// value.
        /// </summary>
        public override Dictionary<string, string> Parse(string msg)
        {
            return new Dictionary<string, string> { { "", "" } };
        }
    }
}
