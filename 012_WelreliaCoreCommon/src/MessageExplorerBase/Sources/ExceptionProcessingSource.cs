/*
 * A single shared message source for exception processing, created once by the static constructor
 * with black text on light slate gray, and with a parser that always returns one empty key/value
 * entry.
 */
using System.Collections.Generic;
using System.Drawing;
using Welrelia.Core.Common.MessageExplorerBase.AbstractClasses;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public class ExceptionProcessingSource : AbstractSingletonSource<ExceptionProcessingSource>
    {
        static ExceptionProcessingSource()
        {
            Instance = new ExceptionProcessingSource();
        }

        /// <summary>
        /// Private, so Instance holds the only object.
        /// </summary>
        private ExceptionProcessingSource()
        {
            Init("ExceptionProcessingSource", Color.Black, Color.LightSlateGray);
        }

        public static ExceptionProcessingSource SingletonInstance
        {
            get { return Instance; }
        }

        public override Dictionary<string, string> Parse(string msg)
        {
            return new Dictionary<string, string>() { { "", "" } };
        }
    }

}
