/*
 * A message source with a fixed ID and fixed display colours, whose parsing is delegated to an
 * optional function given at construction. Without that function, Parse returns a dictionary with
 * one entry whose key and value are both empty.
 */
using System.Collections.Generic;
using System.Drawing;
using Welrelia.Core.Common.MessageExplorerBase.AbstractClasses;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public class SimpleSource : AbstractSource
    {
        /// <summary>
        /// Null when the three-argument constructor is used; Parse checks it on every call.
        /// </summary>
        private ParseDelegate mExternalParsingfunction;

        private System.Drawing.Color mBackColor;
        private System.Drawing.Color mForeColor;
        private string mID;

        public SimpleSource(string id, System.Drawing.Color foreClr, System.Drawing.Color backClr,
                                      ParseDelegate parsingFunction)
        {
            mExternalParsingfunction = parsingFunction;
            Init(id, foreClr, backClr);
        }

        public SimpleSource(string id, System.Drawing.Color foreClr, System.Drawing.Color backClr)
        {
            Init(id, foreClr, backClr);
        }

        /// <summary>
        /// Shared by both constructors; the delegate is stored before this call, so Init sets only
        /// the ID and the colours.
        /// </summary>
        private void Init(string id, System.Drawing.Color foreClr, System.Drawing.Color backClr)
        {
            mID            = id;
            mForeColor     = foreClr;
            mBackColor     = backClr;
        }

        public override System.Drawing.Color BackColor
        {
            get { return mBackColor; }
        }

        public override System.Drawing.Color ForeColor
        {
            get { return mForeColor; }
        }

        public override string ID
        {
            get { return mID; }
        }

        /// <summary>
        /// Whatever the delegate returns, including null, is passed through unchanged.
        /// </summary>
        public override Dictionary<string, string> Parse(string msg)
        {
            if (mExternalParsingfunction != null)
                return mExternalParsingfunction(msg);

            return new Dictionary<string, string>() { {"", ""} };
        }
    }
}
