/*
 * Keeps lists of ParameterSymbol entries keyed by parameter name, plus a default list that
 * GetSymbols returns for any name without its own entry. Lists are filled whole through AddSymbols
 * or one entry at a time through AddSymbolsToList, and Clear drops only the per-name lists, never
 * DefaultSymbols.
 */
using System.Collections.Generic;

namespace Butler.GUI.WPF.ParameterDialog.Utils
{
    public class SymbolMapping
    {
        Dictionary<string, List<ParameterSymbol>> _parameterSymbols;
        List<ParameterSymbol> _defaultSymbols;

        internal SymbolMapping()
        {
            _parameterSymbols = new Dictionary<string, List<ParameterSymbol>>();
            _defaultSymbols = new List<ParameterSymbol>();
        }

        public List<ParameterSymbol> DefaultSymbols
        {
            get { return _defaultSymbols; }
            set { _defaultSymbols = value; }
        }

        /// <summary>
        /// A name already present keeps its existing list, and the new list is silently ignored
        /// rather than merged.
        /// </summary>
        public void AddSymbols(string paramName, List<ParameterSymbol> symbols)
        {
            if (!_parameterSymbols.ContainsKey(paramName))
            {
                _parameterSymbols.Add(paramName, symbols);
            }
        }

        /// <summary>
        /// Appends to the list for the name, creating it on first use: two calls for one name give
        /// a list of two symbols.
        /// </summary>
        public void AddSymbolsToList(string paramName, ParameterSymbol symbol)
        { 
            List<ParameterSymbol> symbols = null;
            if(_parameterSymbols.TryGetValue(paramName, out symbols))
            {
                symbols.Add(symbol);
            }
            else
            {
                symbols = new List<ParameterSymbol>();
                symbols.Add(symbol);
                _parameterSymbols.Add(paramName, symbols);
            }
        }

        /// <summary>
        /// Hands out the stored list itself, not a copy, so callers that change it change the
        /// mapping; unknown names all share the default list.
        /// </summary>
        public List<ParameterSymbol> GetSymbols(string paramName)
        {
            List<ParameterSymbol> symbols = null;
            if (_parameterSymbols.TryGetValue(paramName, out symbols))
            {
                return symbols;
            }
            return DefaultSymbols;
        }

        public void Clear()
        {
            _parameterSymbols.Clear();
        }
    }
}
