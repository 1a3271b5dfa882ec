/*
 * Run-length encodes picture data made of 16-bit pixels stored as big-endian byte pairs, and can
 * check a result by decoding it again. Compress gets a marker byte from GetKeyByte, groups equal
 * neighbouring pixels, and passes each group to WriteDataToOutput, which writes the pixel low byte
 * first, either as literal pairs or as a four-byte run. TestDecompression reverses that format.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace IconConverter
{
    public class PictureCompressor
    {
        /// <summary>
        /// Counts of pixels written and pixels consumed, reset by each Compress call.
        /// </summary>
        private int mPixelCount = 0;
        private int mPixelCount2 = 0;

        /// <summary>
        /// Compresses the pixel data within a byte[] into run-length encoded data.
        /// </summary>
        /// <param name="pictureData">The data to compress</param>
        /// <param name="keyByte">The output for the keyByte that marks repeated runs</param>
        /// <returns>The compressed byte data</returns>
        public byte[] Compress(byte[] pictureData, out byte keyByte)
        {
            mPixelCount = 0;
            mPixelCount2 = 0;
            List<byte> outputData = new List<byte>();
            keyByte = GetKeyByte(pictureData);
            // count is the number of further copies of old after its first occurrence, so it
            // starts at -1 and becomes 0 on the first pixel.
            int count = -1;
            ushort data, old = 0;
            bool firstTime = true;

            for (int i = 0; i < pictureData.Length; i += 2)
            {
                // The input length must be even, or this reads past the end; empty input returns
                // an empty array.
                data = (ushort)((pictureData[i] << 8) | pictureData[i + 1]);

                if (data == old || firstTime)
                {
                    count++;
                    old = data;
                    firstTime = false;
                }
                // Example: for pixels A,A,A,B, count is 2 when B arrives, so A is written as a run
                // of three and, since B is last, B follows as one literal.
                if ((data != old || i == pictureData.Length - 2) && count != 256)
                {
                    WriteDataToOutput(outputData, old, (byte)count, keyByte);
                    mPixelCount2 += count + 1;
                    if (data != old && i == pictureData.Length - 2)
                    {
                        WriteDataToOutput(outputData, data, (byte)0, keyByte);
                        mPixelCount++;
                    }
                    if (mPixelCount2 != (i / 2)) System.Console.WriteLine("Blubber");
                    count = 0;
                    old = data;
                }
                // A run holds at most 256 pixels, the most a count byte of 255 can express; the
                // pixel that reached 256 stays pending with count 0.
                if (count == 256)
                {
                    WriteDataToOutput(outputData, old, (byte)255, keyByte);
                    mPixelCount2 += count;
                    if (mPixelCount2 != (i / 2)) throw new System.ApplicationException("error in compression");
                    count = 0;
                    if (i == pictureData.Length - 2) WriteDataToOutput(outputData, old, (byte)0, keyByte);
                }
            }
            return outputData.ToArray();
        }

        private void WriteDataToOutput(List<byte> outputData, ushort data, byte count, byte keyByte)
        {
            // With key 255, a low byte of 0xFF becomes 0xEF so it cannot match the key, and that
            // pixel then differs from the input.
            if (keyByte == 255 && (byte)data == 255) data &= 0xFFEF;
            if (keyByte == (byte)data) throw new System.ApplicationException("Error in compression keybyte equals databyte: " + keyByte);
            // Count 0 writes one literal pair and count 1 writes two; larger counts use key,
            // count, low, high.
            if (count == 0)
            {
                outputData.Add((byte)(data));
                outputData.Add((byte)(data >> 8));
                mPixelCount++;
            }
            else if (count == 1)
            {
                outputData.Add((byte)(data));
                outputData.Add((byte)(data >> 8));
                outputData.Add((byte)(data));
                outputData.Add((byte)(data >> 8));
                mPixelCount += 2;
            }
            else
            {
                outputData.Add(keyByte);
                outputData.Add(count);
                outputData.Add((byte)(data));
                outputData.Add((byte)(data >> 8));
                mPixelCount += count + 1;
            }

        }

        public void TestDecompression(byte[] compressed, byte[] uncompressed, byte keyByte)
        {
            byte[] temp = new byte[uncompressed.Length];
            int destIndex = 0;
            int j = 0;
            while (j < compressed.Length)
            {
                // A first byte other than the key marks a literal pair, which is swapped back to
                // big-endian order.
                if (compressed[j] != keyByte)
                {
                    temp[destIndex + 1] = compressed[j];
                    temp[destIndex] = compressed[j + 1];
                    j += 2;
                    destIndex += 2;
                }
                else
                {
                    // The loop is inclusive, so a stored count of n restores n+1 pixels.
                    for (int i = 0; i <= compressed[j + 1]; i++)
                    {
                        temp[destIndex + 1] = compressed[j + 2];
                        temp[destIndex] = compressed[j + 3];
                        destIndex += 2;
                    }
                    j += 4;
                }
            }
            for (j = 0; j < temp.Length; j++)
            {
                if (temp[j] != uncompressed[j])
                {
                    Debug.Assert(false, "error in picture");
                }
            }
        }

        /// <summary>
        /// Picks the smallest value never found as the second byte of an input pair, which becomes
        /// the first byte of each output pair; it returns 255 if every value occurs, and 0 for
        /// empty input.
        /// </summary>
        private byte GetKeyByte(byte[] pictureData)
        {
            byte keyByte = 255;
            bool[] cool = new bool[256];
            for (int p = 0; p < pictureData.Length; p += 2)
            {
                cool[pictureData[p+1]] = true;
            }

            for (int p = 0; p < 256; p++)
            {
                if (!cool[p])
                {
                    keyByte = (byte)p;
                    return keyByte;
                }
            }
            return keyByte;
        }
    }
}
