/*
 * Pairs a raw parameter value with the path of the symbol shown for it; SymbolMapping keeps lists
 * of these per parameter name.
 */
namespace Butler.GUI.WPF.ParameterDialog.Utils
{
    public class ParameterSymbol
    {
        /// <summary>
        /// Both values stay writable, so edits reach every lookup sharing this instance.
        /// </summary>
        private long _realValue;
        private string _symbolPath;

        public ParameterSymbol(long realValue, string symbolPath)
        {
            _realValue = realValue;
            _symbolPath = symbolPath;
        }

        public long RealValue
        {
            get
            {
                return _realValue;
            }
            set
            {
                _realValue = value;
            }
        }

        public string SymbolPath
        {
            get
            {
                return _symbolPath;
            }
            set
            {
                _symbolPath = value;
            }
        }
    }
}
