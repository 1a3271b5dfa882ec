using NUnit.Framework;

namespace IconConverter.Tests
{
    [TestFixture]
    public class PictureCompressorTests
    {
        [Test]
        public void RunOf257EqualPixelsAtTheEndKeepsTheLastPixel()
        {
            byte keyByte;
            byte[] compressed = new PictureCompressor().Compress(new byte[257 * 2], out keyByte);

            // one 256-pixel run (key, 255, pixel) and the 257th pixel on its own
            CollectionAssert.AreEqual(new byte[] { 1, 255, 0, 0, 0, 0 }, compressed);
        }

        [Test]
        public void PixelsWithAFullLowByteKeepTheirColourWhenTheKeyIs255()
        {
            // high bytes 0..254 leave 255 as the only free key; every pixel's low byte is 0xFF
            byte[] picture = new byte[255 * 2];
            byte[] expected = new byte[255 * 2];
            for (int p = 0; p < 255; p++)
            {
                picture[2 * p] = 0xFF;
                picture[2 * p + 1] = (byte)p;
                expected[2 * p] = (byte)p;
                expected[2 * p + 1] = 0xFF;
            }
            byte keyByte;
            byte[] compressed = new PictureCompressor().Compress(picture, out keyByte);

            Assert.AreEqual(255, keyByte);
            CollectionAssert.AreEqual(expected, compressed);
        }
    }
}
