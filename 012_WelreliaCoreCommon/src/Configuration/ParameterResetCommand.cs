/*
 * Sets a parameter back to the old value of one of its history items.
 */
namespace Welrelia.Core.Common.Configuration
{
    public class ParameterResetCommand : ICommand
    {
        private readonly CfgParameter mParameter;
        private readonly HistoryItem mHistoryItem;

        public ParameterResetCommand(CfgParameter parameter, HistoryItem historyItem)
        {
            mParameter = parameter;
            mHistoryItem = historyItem;
        }

        public bool Execute()
        {
            mParameter.Value = mHistoryItem.ValueOld;
            return true;
        }
    }
}
