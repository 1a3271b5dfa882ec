/*
 * Checks the firmware packet and configuration header formats. A packet is named and headed from
 * its FirmwareHeader and unpacks back to the image, and a packet whose second byte is not 01 is
 * refused without writing anything. A ConfigEncoder survives a round trip through its parameter
 * string and heads a packed file. Each test gets a fresh temp directory, removed in TearDown.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace IconConverter.Tests
{
    [TestFixture]
    public class PacketTests
    {
        private string mDir;

        [SetUp]
        public void SetUp()
        {
            mDir = Path.Combine(Path.GetTempPath(), "ic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mDir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(mDir, true);
        }

        [Test]
        public void FirmwarePacketIsNamedFromItsHeaderAndUnpacksToRcBin()
        {
            string image = Path.Combine(mDir, "image.hex");
            File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
            FirmwarePacker packer = new FirmwarePacker();

            packer.PackToDir(mDir, image, new FirmwareHeader(DeviceType.FenvarexComfort, 2, 0, 5));

            string packet = Path.Combine(mDir, "020002000500");
            // The packet is an 8-byte header followed by the three image bytes unchanged. Its name
            // is the hex of the header's six bytes after 08 01.
            CollectionAssert.AreEqual(GenerateBinTests.Hex("08 01 02 00 02 00 05 00 01 02 03"), File.ReadAllBytes(packet));
            FirmwareHeader header;
            Assert.IsTrue(packer.TryReadHeader(packet, out header));
            Assert.AreEqual("FenvarexComfort, Version:2.0.5", header.ToString());
            packer.UnpackToDir(packet, mDir);
            // Unpacking writes the bytes after the header to FWFILENAME in the target directory.
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(mDir, FirmwarePacker.FWFILENAME)));
        }

        [Test]
        public void FirmwarePacketWithAnUnknownHeaderVersionIsRefused()
        {
            // Laid out like the packet in the previous test, except that the second byte is 02.
            byte[] packet = GenerateBinTests.Hex("08 02 02 00 02 00 05 00 01");
            FirmwarePacker packer = new FirmwarePacker();
            FirmwareHeader header;

            Assert.IsFalse(packer.TryReadHeader(packet, out header));
            Exception ex = Assert.Catch(() => packer.UnpackToDir(packet, mDir));
            Assert.AreEqual("System.IO.FileFormatException", ex.GetType().FullName);
            // The refused packet leaves no firmware file behind.
            Assert.IsFalse(File.Exists(Path.Combine(mDir, FirmwarePacker.FWFILENAME)));
        }

        [Test]
        public void ConfigEncoderRoundTripsThroughTheEtsStringAndHeadsAPacket()
        {
            ConfigEncoder encoder = new ConfigEncoder(DeviceFamily.RoomControllerBasic, DeviceType.FenvarexRF, 3, 4, 0x0105);
            ConfigEncoder decoded = new ConfigEncoder();
            decoded.FromETSParameterString(encoder.ToETSParameterString());
            // The last field, 0x0105, prints as 261.
            Assert.AreEqual("FenvarexRF:3.4.261", decoded.ToString());
            CollectionAssert.AreEqual(encoder.ToByteArray(), decoded.ToByteArray());

            string file = Path.Combine(mDir, "packed.bin");
            BinFilePacker packer = new BinFilePacker();
            packer.Add(BinFileType.Text, new MemoryStream(new byte[] { 7 }));
            packer.PackToFile(file, decoded);
            byte[] packed = File.ReadAllBytes(file);
            // 0x42 gives the 66-byte header length, 05 01 is 0x0105 in little-endian order, and
            // 0x36 is the 54-byte encoder block that follows.
            CollectionAssert.AreEqual(GenerateBinTests.Hex("42 01 00 01 04 00 03 04 05 01 00 36"), packed.Take(12));
            CollectionAssert.AreEqual(encoder.ToByteArray(), packed.Skip(12).Take(54));
            // One entry: head 08 01 05 00 for BinFileType.Text, length 1, then the byte 7.
            CollectionAssert.AreEqual(GenerateBinTests.Hex("08 01 05 00 01 00 00 00 07"), packed.Skip(66));
        }
    }
}
