/*
 * The recorded changes of one parameter, oldest first.
 */
using System.Collections.ObjectModel;

namespace Welrelia.Core.Common.Configuration
{
    public class HistoryItemCollection : Collection<HistoryItem>
    {
    }
}
