/*
 * One node of the change-history tree: child nodes by path part and the changes recorded for
 * the parameter at this path.
 */
using System.Collections;

namespace Welrelia.Core.Common.Configuration
{
    public class HistoryNode
    {
        private readonly Hashtable mChildNodes = new Hashtable();
        private readonly HistoryItemCollection mHistoryItems = new HistoryItemCollection();

        public Hashtable ChildNodes
        {
            get { return mChildNodes; }
        }

        public HistoryItemCollection HistoryItems
        {
            get { return mHistoryItems; }
        }
    }
}
