/*
 * Checks UsefullStringOperations, which rounds and compares numbers held as text and converts the
 * decimal separator to the current culture's. SetUp switches each test to the invariant culture,
 * and TearDown restores the saved one, so tests that set de-DE do not affect the others.
 */
using System;
using System.Globalization;
using System.Threading;
using Butler.Library.Processors.GUI.CommonControls;
using NUnit.Framework;

namespace Butler.Library.GUI.Tests
{
    [TestFixture]
    public class UsefullStringOperationsTests
    {
        /// <summary>
        /// The thread culture saved by SetUp for TearDown to restore.
        /// </summary>
        CultureInfo mCulture;

        [SetUp]
        public void SetUp()
        {
            mCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [TearDown]
        public void TearDown()
        {
            Thread.CurrentThread.CurrentCulture = mCulture;
        }

        [Test]
        public void RoundToDecimalPlacesCutsOrPads()
        {
            // Extra digits are cut and short fractions are padded with zeros: "3.9" to 0 places
            // gives "3", not "4".
            Assert.AreEqual("3.14", UsefullStringOperations.RoundToDecimalPlaces("3.14159", 2));
            Assert.AreEqual("3.100", UsefullStringOperations.RoundToDecimalPlaces("3.1", 3));
            Assert.AreEqual("7.00", UsefullStringOperations.RoundToDecimalPlaces("7", 2));
            Assert.AreEqual("3", UsefullStringOperations.RoundToDecimalPlaces("3.9", 0));
        }

        [Test]
        public void CompareStringsIsStrictlyGreater()
        {
            // whole numbers longer than any built-in type
            Assert.IsTrue(UsefullStringOperations.CompareStrings("123456789012345678901234567891", "123456789012345678901234567890", 0));
            // The comparison is strictly "greater than", so equal numbers give false.
            Assert.IsFalse(UsefullStringOperations.CompareStrings("42", "42", 0));
            // equal integer parts: the fractions decide, as numbers
            Assert.IsTrue(UsefullStringOperations.CompareStrings("3.5", "3.45", 2));
            // -3.5 lies below -3.2, so it is not greater.
            Assert.IsFalse(UsefullStringOperations.CompareStrings("-3.5", "-3.2", 2));
            // one side a decimal
            Assert.IsTrue(UsefullStringOperations.CompareStrings("3.5", "3", 2));
            Assert.IsFalse(UsefullStringOperations.CompareStrings("-3.5", "-3", 2));
            Assert.IsTrue(UsefullStringOperations.CompareStrings("4", "3.5", 2));
            // exponent form
            Assert.IsTrue(UsefullStringOperations.CompareStrings("1E3", "999", 0));
        }

        [Test]
        public void CompareStringsFindsAZeroFractionEqual()
        {
            // "3.0" and "3" are equal, so neither is greater than the other.
            Assert.IsFalse(UsefullStringOperations.CompareStrings("3.0", "3", 2));
            Assert.IsFalse(UsefullStringOperations.CompareStrings("-3", "-3.0", 2));
        }

        [Test]
        public void ToCurrencySeparatorFollowsTheCulture()
        {
            // de-DE uses the comma as its decimal separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.AreEqual("1,5", UsefullStringOperations.ToCurrencySeparator("1.5"));
            // With the extra true argument, "2.5" and "2,25" are still compared as the numbers 2.5
            // and 2.25.
            Assert.IsTrue(UsefullStringOperations.CompareStrings("2.5", "2,25", 2, true));
        }

        [Test]
        public void ToCurrencySeparatorRejectsAnUnreadableNumberWithItsOwnMessage()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // "1.2.3" is not a readable number, so a plain Exception is expected, and its message
            // must start with the hint about the separator.
            Exception e = Assert.Throws<Exception>(() => UsefullStringOperations.ToCurrencySeparator("1.2.3"));
            StringAssert.StartsWith("Please use the ',' character", e.Message);
        }
    }
}
