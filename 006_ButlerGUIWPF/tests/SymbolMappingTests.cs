/*
 * Checks SymbolMapping's lookup. Symbols added for a name come back in the order they were added.
 * An unknown name, or any name after Clear, gets the DefaultSymbols list itself, and Clear leaves
 * that list intact.
 */
using System.Collections.Generic;
using Butler.GUI.WPF.ParameterDialog.Utils;
using NUnit.Framework;

namespace Butler.GUI.WPF.Tests
{
    [TestFixture]
    public class SymbolMappingTests
    {
        [Test]
        public void SymbolsPerNameAndDefaultList()
        {
            SymbolMapping mapping = new SymbolMapping();
            mapping.DefaultSymbols.Add(new ParameterSymbol(0, "default.png"));
            mapping.AddSymbolsToList("Mode", new ParameterSymbol(1, "on.png"));
            mapping.AddSymbolsToList("Mode", new ParameterSymbol(2, "off.png"));
            // Adding an empty list for Mode must not drop the two symbols it already holds, as the
            // count of 2 below shows.
            mapping.AddSymbols("Mode", new List<ParameterSymbol>());

            List<ParameterSymbol> mode = mapping.GetSymbols("Mode");
            Assert.AreEqual(2, mode.Count);
            Assert.AreEqual("off.png", mode[1].SymbolPath);
            Assert.AreSame(mapping.DefaultSymbols, mapping.GetSymbols("Other"));

            mapping.Clear();
            Assert.AreSame(mapping.DefaultSymbols, mapping.GetSymbols("Mode"));
            Assert.AreEqual(1, mapping.DefaultSymbols.Count);
        }
    }
}
