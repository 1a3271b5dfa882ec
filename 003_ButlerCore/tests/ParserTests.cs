/*
 * parseType parses through the target type's TryParse and returns false on text it cannot parse,
 * parseToDouble<int> parses an int and widens it, so 7 becomes 7.0, and a type with no TryParse,
 * such as object, throws ButlerException.
 */
using Butler.Core.ErrorHandling;
using Butler.Core.Util;
using NUnit.Framework;

namespace Butler.Core.Tests
{
    [TestFixture]
    public class ParserTests
    {
        [Test]
        public void ParsesThroughTryParseAndFailsWithoutIt()
        {
            int i;
            Assert.IsTrue(Parser.parseType<int>("42", out i));
            Assert.AreEqual(42, i);
            Assert.IsFalse(Parser.parseType<int>("x", out i));
            double d;
            Assert.IsTrue(Parser.parseToDouble<int>("7", out d));
            Assert.AreEqual(7.0, d);
            object o;
            Assert.Throws<ButlerException>(() => Parser.parseType<object>("1", out o));
        }
    }
}
