/*
 * Checks that 21.5 becomes the two bytes 0x0C, 0x33 in the converter's two-octet float form.
 */
using NUnit.Framework;

namespace IconConverter.Tests
{
    [TestFixture]
    public class ConverterTests
    {
        [Test]
        public void TwoOctetFloatPacksMantissaAndExponent()
        {
            CollectionAssert.AreEqual(new byte[] { 0x0C, 0x33 }, global::IconConverter.IconConverter.Convert2OctetFloatToByteArray(21.5f));
        }
    }
}
