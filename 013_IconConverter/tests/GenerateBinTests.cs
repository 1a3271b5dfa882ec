/*
 * Builds small input projects on disk, runs the converter's Generate Bin on them and compares
 * every output file and the packed rcconfig.bin byte for byte. Each test runs in its own temp
 * directory, made current in SetUp, because Generate writes RoomControllers.xml by relative path.
 * Project writes all inputs for one controller and returns the element pointing at them. Generate
 * invokes the private click handler by reflection, expects it to throw, then runs the later
 * writers and packs the output folder. The packed file is then walked entry by entry against the
 * separate files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using NUnit.Framework;
using Converter = global::IconConverter.IconConverter;

namespace IconConverter.Tests
{
    /// <summary>
    /// "Generate Bin" (button1_Click) on small projects made here. Mono has no WPF, so a click stops at
    /// WriteCommunicationObjectsBinary; the tests then call the writers that follow it, in the click's order.
    /// </summary>
    [TestFixture]
    public class GenerateBinTests
    {
        private string mDir;
        /// <summary>
        /// Put back in TearDown before the delete, so the directory being removed is no longer the
        /// process's current one.
        /// </summary>
        private string mOldDir;

        [SetUp]
        public void SetUp()
        {
            mOldDir = Environment.CurrentDirectory;
            mDir = Path.Combine(Path.GetTempPath(), "ic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mDir);
            Environment.CurrentDirectory = mDir;
        }

        [TearDown]
        public void TearDown()
        {
            Environment.CurrentDirectory = mOldDir;
            Directory.Delete(mDir, true);
        }

        /// <summary>"FF*3 01" gives FF FF FF 01.</summary>
        internal static byte[] Hex(string text)
        {
            // Each space-separated token is one hex byte, optionally followed by *count, so "0A*2
            // 00" gives 0A 0A 00. The double spaces used to group fields make empty tokens, which
            // are dropped.
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .SelectMany(t => Enumerable.Repeat(Convert.ToByte(t.Split('*')[0], 16), t.Contains('*') ? int.Parse(t.Split('*')[1]) : 1))
                .ToArray();
        }

        private static string Rep(string text, int count)
        {
            return string.Concat(Enumerable.Repeat(text, count));
        }

        /// <summary>A 24-bit bitmap, rows bottom-up; bgr holds the unpadded rows.</summary>
        private static byte[] Bmp(int width, int height, params byte[] bgr)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // The 14-byte file header: "BM" as a little-endian short, size and reserved fields
            // left 0, and the pixels at offset 54.
            w.Write((short)0x4D42); w.Write(0); w.Write(0); w.Write(54);
            // Then a 40-byte info header: width, height, one plane, 24 bits per pixel, and 24 zero
            // bytes for the remaining fields. 14 + 40 gives the 54.
            w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24); w.Write(new byte[24]);
            // An empty bgr writes no rows, so Bmp(1, -1) gives the 54-byte header alone.
            for (int row = 0; row < Math.Abs(height) && bgr.Length > 0; row++)
            {
                w.Write(bgr, row * width * 3, width * 3);
                // Rows are padded to a multiple of 4 bytes. A row is 3 × width bytes, and width %
                // 4 is exactly that padding: width 2 gives 6 bytes plus 2, and width 3 gives 9
                // plus 3.
                w.Write(new byte[width % 4]);
            }
            return ms.ToArray();
        }

        /// <summary>Writes one controller's input into mDir/name/ and returns its RoomController element.</summary>
        private string Project(string name, string text, byte font)
        {
            // Ends in a slash because the element's attributes are built by plain concatenation
            // with file names.
            string p = Path.Combine(mDir, name) + "/";
            Directory.CreateDirectory(p + "out");
            // arial.bin lies in the output folder, so the packer collects it along with the
            // generated files. Its one byte differs between projects.
            File.WriteAllBytes(p + "out/arial.bin", new[] { font });
            File.WriteAllText(p + "menu.xml", "<MenuStructure><MenuItemCollection Count='1' LayerID='2'>"
                + "<MenuItem ControlType='1' TextID='0' IconID='3' X='10' Y='20' FunctionID='8' SzeneID0='0'/></MenuItemCollection></MenuStructure>");
            // Only the second text comes from the caller, which keeps two projects' texts apart.
            File.WriteAllText(p + "Texts.xml", "<Texts><Text value='On'/><Text value='" + text + "'/></Texts>");
            File.WriteAllText(p + "CommunicationObjects.xml", "<CommunicationObjects>" + Rep("<CommunicationObject Length='2' Type='t' IsEmulated='false'/>", 3) + "</CommunicationObjects>");
            File.WriteAllText(p + "PictureMapping.xml", "<Pictures><Picture name='a.bmp' id='5'/><Picture name='b.bmp' id='3'/></Pictures>");
            File.WriteAllBytes(p + "a.bmp", Bmp(2, 1, 0, 0, 255, 255, 0, 0));
            // Three by two pixels at three bytes each are the 18 FF bytes, an all-white bitmap.
            File.WriteAllBytes(p + "b.bmp", Bmp(3, 2, Hex("FF*18")));
            File.WriteAllText(p + "szenen.xml", "<Szenarios><Szenario><SzenarioEntry ReadComID='0' WriteComID='1' Data='21.5' TypeForGenerator='dataType_2_byte_float'/></Szenario></Szenarios>");
            File.WriteAllText(p + "GlobalData.xml", "<GlobalData><LedColor Red='1' Green='2' Blue='3' StandbyRed='4' StandbyGreen='5' StandbyBlue='6'/>"
                + "<ProgressBar ActiveForeColor='0x07E0' InactiveForeColor='0x0000' BackColor='0xF800'/>"
                + "<Gamma GAMMA_TOP_BOTTOM_CONTROL_R='1' GAMMA_TOP_BOTTOM_CONTROL_G='2' GAMMA_TOP_BOTTOM_CONTROL_B='3' GAMMA_CONTROL_R_12='4' GAMMA_CONTROL_R_34='5'"
                + " GAMMA_CONTROL_G_12='6' GAMMA_CONTROL_G_34='7' GAMMA_CONTROL_B_12='8' GAMMA_CONTROL_B_34='9'/></GlobalData>");
            File.WriteAllText(p + "WirelessChannels.xml", "<Channels><Channel Function='Szene' Param='7'/></Channels>");
            File.WriteAllText(p + "Timing.xml", "<WeekProfiles><WeekProfile Type='HeaterTimeSwitch'><DayProfile Day='Monday'>"
                + "<TimeSwitchPointEntry Time='06:30' Value='Komfort'/><TimeSwitchPointEntry Time='22:00' Value='Energiespar'/></DayProfile></WeekProfile></WeekProfiles>");
            File.WriteAllText(p + "Alarm.xml", "<Alarms FirstAlarmViewID='4'><Alarm ID='1' ChannelID='2' Alarmfunktion='true' AlarmPriority='3' AlarmTextDisplay='5' AlarmSymbol='6'"
                + " AlarmLEDAlarm='BlinkendRot' AlarmDisplayBrightness='true' AlarmAckCOValue='1' AlarmCondition1Bit='0' AlarmTextBus='7'/></Alarms>");
            // Menues, Szenarios and UsedLanguages name single files, and the rest name the project
            // folder itself.
            return "<RoomController Output='" + p + "out/' Menues='" + p + "menu.xml' Texts='" + p + "' ComObjs='" + p + "' PictureMapping='" + p
                + "' Bitmaps='" + p + "' Szenarios='" + p + "szenen.xml' GlobalData='" + p + "' Channels='" + p + "' Timings='" + p + "' Alarms='" + p
                + "' UsedLanguages='" + p + "languages.xml'/>";
        }

        private static RoomControllerPath PathOf(string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(element);
            return new RoomControllerPath(doc.DocumentElement);
        }

        /// <summary>Clicks Generate Bin for one controller, then runs the writers after the WPF step; returns rcconfig.bin.</summary>
        private static byte[] Generate(Converter form, string element)
        {
            // Written to the current directory, holding only this one controller.
            File.WriteAllText("RoomControllers.xml", "<RoomControllers>" + element + "</RoomControllers>");
            RoomControllerPath path = PathOf(element);
            MethodInfo click = typeof(Converter).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance);

            // Reflection wraps the handler's exception in TargetInvocationException, which Catch
            // accepts as any exception. The three files checked next are the ones written before
            // that point.
            Assert.Catch(() => click.Invoke(form, new object[] { null, EventArgs.Empty }), "the WPF step runs on a WPF host only");
            foreach (string name in new[] { "pictures.bin", "config.bin", "texts.bin" })
            {
                Assert.IsTrue(File.Exists(path.Output + name), name);
            }

            form.WriteSzenarios(path);
            form.WriteGlobalData(path);
            form.WriteWirelessChannelsBinary(path);
            form.WriteTimingBinary(path);
            form.WriteAlarmsBinary(path);
            // AddFromDir takes every file in the output folder, arial.bin included, and
            // rcconfig.bin is then written into that same folder.
            form.BinFilePacker.AddFromDir(path.Output);
            form.BinFilePacker.PackToFile(Path.Combine(path.Output, "rcconfig.bin"));
            return File.ReadAllBytes(Path.Combine(path.Output, "rcconfig.bin"));
        }

        [Test]
        public void GenerateBinWritesEachFileAndPacksThemIntoRcconfig()
        {
            string element = Project("p", "Off", 9);
            string output = PathOf(element).Output;
            byte[] packed;
            using (Converter form = new Converter())
            {
                packed = Generate(form, element);
            }

            // pictures sorted by id; both are narrower than 9 px: 3x2 white (one run), 2x1 red + blue
            CollectionAssert.AreEqual(Hex("14 00 00 00 04 00 00 00 00 00  18 00 00 00 04 00 00 00 01 00  00 05 FF FF  F8 00 00 1F"), File.ReadAllBytes(output + "pictures.bin"));
            // These are the writers' exact bytes for the inputs Project wrote, so changing a
            // writer or an input changes them.
            CollectionAssert.AreEqual(Hex("01 02 00 00  00 00 03 00 FF*6 0A 00 14 00 FF*4 FF FF FF*4 FF*8 08 01 FF*4 FF FF FF 7F 01 FF 00 00  FF*18 00 FF*13"), File.ReadAllBytes(output + "config.bin"));
            CollectionAssert.AreEqual(Hex("08 00 00 03 0B 00 00 04 4F 6E 00 4F 66 66 00"), File.ReadAllBytes(output + "texts.bin"));
            CollectionAssert.AreEqual(Hex("01 00 00 00 01 33 0C FF FF FF*762"), File.ReadAllBytes(output + "szene.bin"));
            // InactiveForeColor 0x0000 is a colour too
            CollectionAssert.AreEqual(Hex("01 02 03 04 05 06 E0 07 00 00 00 F8 01 00 02 00 03 00 04 00 05 00 06 00 07 00 08 00 09 00 FF*4"), File.ReadAllBytes(output + "global.bin"));
            CollectionAssert.AreEqual(Hex("02 07"), File.ReadAllBytes(output + "channels.bin"));
            CollectionAssert.AreEqual(Hex("00 02 FF FF 01 00 86 01 01 FF*7 01 11 28 05 03 FF*7 02 11 " + Rep("FF*11 22 ", 14)
                + Rep("FF 00 " + Rep("FF*11 33 ", 16), 6) + "FF"), File.ReadAllBytes(output + "timing.bin"));
            CollectionAssert.AreEqual(Hex("01 04 FF FF FF FF 3C 00 3C 00 2C 01 FF*6  01 02 FF 01 03 FF 05 00 06 00 02 01 01 00 00 00 FF*8 07 00  FF"), File.ReadAllBytes(output + "alarms.bin"));

            // default header: length 66, version 1, family 1, type All, v1.1 rev 10, 54-byte GUID block
            CollectionAssert.AreEqual(Hex("42 01 00 01 FF FF 01 01 0A 00 00 36").Concat(new Guid("E03CF064-27B8-4F51-A231-FC3D071188E4").ToByteArray()).Concat(new byte[38]), packed.Take(66));
            // 12 fixed bytes, a 16-byte GUID and 38 zeros make the 66 named by the first byte,
            // 0x42, and the entries start right after.
            int at = 66;
            foreach (var entry in new[] { Tuple.Create(1, "config.bin"), Tuple.Create(2, "arial.bin"), Tuple.Create(5, "texts.bin"), Tuple.Create(7, "szene.bin"), Tuple.Create(8, "global.bin"),
                Tuple.Create(9, "channels.bin"), Tuple.Create(10, "timing.bin"), Tuple.Create(11, "alarms.bin"), Tuple.Create(12, "pictures.bin") })
            {
                byte[] data = File.ReadAllBytes(output + entry.Item2);
                // Each entry has an 8-byte head: 8, 1, its type number and 0, then the data length
                // as 4 bytes in BitConverter's order. A 20-byte file starting at 66 spans 66 to
                // 93, and the next entry starts at 94.
                CollectionAssert.AreEqual(new byte[] { 8, 1, (byte)entry.Item1, 0 }.Concat(BitConverter.GetBytes(data.Length)), packed.Skip(at).Take(8), entry.Item2);
                CollectionAssert.AreEqual(data, packed.Skip(at + 8).Take(data.Length), entry.Item2);
                at += 8 + data.Length;
            }
            // The last entry ends exactly at the end of the file.
            Assert.AreEqual(packed.Length, at);
        }

        [Test]
        public void SecondControllerGetsNoneOfTheFirstOnesData()
        {
            string first = Project("a", "Up", 1);
            string second = Project("b", "Down", 2);
            byte[] alone, afterFirst;
            using (Converter form = new Converter())
            {
                alone = Generate(form, second);
            }
            using (Converter form = new Converter())
            {
                Generate(form, first);
                // Running the first project on the same form must leave no trace. The projects
                // differ in font byte and second text, so any state the form or its packer kept
                // would change or lengthen afterFirst.
                afterFirst = Generate(form, second);
            }
            CollectionAssert.AreEqual(alone, afterFirst);
        }

        [Test]
        public void BitmapHeightTakesItsTopByte()
        {
            // height FF FF FF FF is -1 (a top-down bitmap, which the code does not decode): no picture array can be
            // made of it (.NET throws OverflowException, Mono OutOfMemoryException); read with << 4 it was 16781295 rows
            string element = Project("p", "Off", 9);
            RoomControllerPath path = PathOf(element);
            // A header-only bitmap with height -1 replaces a.bmp.
            File.WriteAllBytes(path.Bitmaps + "a.bmp", Bmp(1, -1));
            using (Converter form = new Converter())
            {
                Assert.That(() => form.ProcessPictures(path), Throws.InstanceOf<OverflowException>().Or.InstanceOf<OutOfMemoryException>());
            }
        }
    }
}
