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
    }
}
