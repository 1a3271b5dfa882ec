/*
 * Converts each room controller's XML project folders into the controller's binary files and packs
 * them into one image. A run starts in button1_Click, which reads the controller list, clears the
 * shared per-controller state, and calls the writers in a fixed order. Bitmaps are decoded into
 * 16-bit pixels and compressed into pictures.bin. The project communication objects are loaded
 * into mCommunicationObjects, and the menu writer gives some of them RAM offsets; only then are
 * texts, the object table, scenes, global data, wireless channels, timer programs and alarms
 * written. Each writer creates its own .bin file, lays out fields with BinaryWriter and hands the
 * still-open stream to BinFilePacker under a file type. The Version property sets the scene size,
 * and small Parse and Write helpers supply defaults for missing attributes and encode typed values
 * into fixed-size slots.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Windows;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Resources;

namespace IconConverter
{

    /// <summary>
    /// Windows Forms window that drives the conversion; most of its fields are scratch data that
    /// button1_Click clears before each controller, so one controller's pictures and objects never
    /// reach the next one's files.
    /// </summary>
    public class IconConverter : Form
    {

        /// <summary>
        /// Size of the value slot in every scene entry and in every shutter timer value; shorter
        /// values are padded with 255 up to this size, so each entry keeps a fixed length whatever
        /// its data type.
        /// </summary>
        private const byte MaxDataSizeForSzenario = 4;
        /// <summary>
        /// Number of 12-byte switch point entries per day in timing.bin, and the scene entry count
        /// used for Version.Ralvinex.
        /// </summary>
        private const byte MaxTimeSwitchPointEntries = 16;

        private const ushort magic = 0x1243;

        /// <summary>
        /// Entries per scene, used both to pad scenes in szene.bin and to size the SzeneID list in
        /// menu items; the Version setter keeps it in step, and the constructor's assignment of
        /// Version.Current raises it from 16 to 128 before any file is written.
        /// </summary>
        private byte _MaxEntriesForSzene = MaxTimeSwitchPointEntries;

        private Version _Version;
        public Version Version
        {
            get { return _Version; }
            // Changing the version must go through this setter so that the scene size follows it;
            // assigning _Version directly would leave _MaxEntriesForSzene at the old value and
            // make szene.bin and config.bin disagree with the chosen version.
            set
            {
                _Version = value;
                SetMaxEntriesForSzene();
            }
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Decoded pictures keyed by picture id, each a 16-bit-per-pixel byte array; the
        /// SortedDictionary makes WriteIconBinary emit pictures in ascending id order, and that
        /// order defines each picture's table position.
        /// </summary>
        private SortedDictionary<Int32, byte[]> data = new SortedDictionary<Int32, byte[]>();

        /// <summary>
        /// WriteIconBinary calls Compress twice per picture, once to size the index records and
        /// once to emit the data.
        /// </summary>
        private PictureCompressor mCompressor = new PictureCompressor();
        private Dictionary<int, int[]> mPictureSizes = new Dictionary<int, int[]>();
        private List<byte[]> testCompressed = new List<byte[]>();

        /// <summary>
        /// Project communication objects keyed by their position in CommunicationObjects.xml (0, 1,
        /// 2 …); ProcessCommunicationObjectsBinary fills it, WriteMenuBinary assigns RAM offsets
        /// for dimmers, and WriteCommunicationObjectsBinary and WriteSzenarios read it.
        /// </summary>
        private Dictionary<Int32, CommunicationObject> mCommunicationObjects = new Dictionary<Int32, CommunicationObject>();

        /// <summary>
        /// Created in the constructor; button1_Click replaces it before each controller, so one
        /// controller's files (fonts found by AddFromDir too) never reach the next one's rcconfig.bin.
        /// </summary>
        BinFilePacker binFilepacker = null;

        public IconConverter()
        {
            InitializeComponent();
            // Goes through the property setter, so the scene size is already 128 entries when the
            // first controller is processed.
            this.Version = global::IconConverter.Version.Current;
            binFilepacker = new BinFilePacker();
        }

        /// <summary>
        /// Maps the version to the scene entry count: 16 for Ralvinex and 128 for Current. Any other
        /// value throws; because the setter assigns _Version before calling this, the rejected
        /// value is already stored when the exception leaves.
        /// </summary>
        private void SetMaxEntriesForSzene()
        {
            switch (this.Version)
            {
                case Version.Ralvinex:
                    _MaxEntriesForSzene = MaxTimeSwitchPointEntries;
                    break;
                case Version.Current:
                    _MaxEntriesForSzene = 128;
                    break;
                default:
                    throw new Exception("Unknown Version: " + this.Version.ToString());
            }
        }

        /// <summary>
        /// Creates a packer on first access if the field is null; every writer reaches the packer
        /// through this property or the field it fills.
        /// </summary>
        public BinFilePacker BinFilePacker
        {
            get
            {
                if (binFilepacker == null)
                {
                    binFilepacker = new BinFilePacker();
                }

                return binFilepacker;
            }
        }

        /// <summary>
        /// Writes global.bin in a fixed order: LED colours, progress bar colours, gamma registers
        /// and the heating block from GlobalData.xml, then the language table if the UsedLanguages
        /// file exists. Only the heating block and the language file are optional; a missing
        /// element or attribute elsewhere throws NullReferenceException, and since button1_Click
        /// has no handler that ends the whole run.
        /// </summary>
        public void WriteGlobalData(RoomControllerPath path)
        {

            XmlDocument doc = new XmlDocument();

            // FileMode.Create truncates any file left by an earlier run, so the packer never gets
            // stale trailing bytes; every writer below opens its output the same way.
            using (FileStream fs = File.Open(path.Output + "global.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                using (StreamReader sr = new StreamReader(path.GlobalData + "GlobalData.xml"))
                {
                    doc.Load(sr);

                    //LedColor
                    XmlNode ledColorNode = doc.SelectSingleNode("/GlobalData/LedColor");

                    // Six single bytes, active red, green and blue then the standby set; each must
                    // parse as 0–255 or Byte.Parse throws.
                    output.Write(Byte.Parse(ledColorNode.Attributes["Red"].Value));
                    output.Write(Byte.Parse(ledColorNode.Attributes["Green"].Value));
                    output.Write(Byte.Parse(ledColorNode.Attributes["Blue"].Value));
                    output.Write(Byte.Parse(ledColorNode.Attributes["StandbyRed"].Value));
                    output.Write(Byte.Parse(ledColorNode.Attributes["StandbyGreen"].Value));
                    output.Write(Byte.Parse(ledColorNode.Attributes["StandbyBlue"].Value));

                    //ProgressBar
                    XmlNode progressBarNode = doc.SelectSingleNode("/GlobalData/ProgressBar");
                    // Progress bar colours are 16-bit hex values written low byte first; TrimStart
                    // removes any leading run of '0', 'x' and 'X', so "0x07E0" becomes "7E0" and
                    // still parses to 0x07E0; PadLeft gives "0x0000" back its one 0.
                    output.Write(UInt16.Parse(progressBarNode.Attributes["ActiveForeColor"].Value.TrimStart(new char[] { '0', 'x', 'X' }).PadLeft(1, '0'), NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(progressBarNode.Attributes["InactiveForeColor"].Value.TrimStart(new char[] { '0', 'x', 'X' }).PadLeft(1, '0'), NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(progressBarNode.Attributes["BackColor"].Value.TrimStart(new char[] { '0', 'x', 'X' }).PadLeft(1, '0'), NumberStyles.HexNumber));

                    //Gamma
                    XmlNode gammaNode = doc.SelectSingleNode("/GlobalData/Gamma");

                    // Gamma values get no prefix stripping, so they must be bare hex digits;
                    // "0x1234" here makes UInt16.Parse throw. Nine ushorts follow: three
                    // top/bottom controls, then two registers per colour channel.
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_TOP_BOTTOM_CONTROL_R"].Value, NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_TOP_BOTTOM_CONTROL_G"].Value, NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_TOP_BOTTOM_CONTROL_B"].Value, NumberStyles.HexNumber));

                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_R_12"].Value, NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_R_34"].Value, NumberStyles.HexNumber));

                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_G_12"].Value, NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_G_34"].Value, NumberStyles.HexNumber));

                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_B_12"].Value, NumberStyles.HexNumber));
                    output.Write(UInt16.Parse(gammaNode.Attributes["GAMMA_CONTROL_B_34"].Value, NumberStyles.HexNumber));

                    //Heating
                    XmlNode heatingNode = doc.SelectSingleNode("/GlobalData/Heating");

                    // The heating block is always 4 bytes: three layer IDs (255 when an attribute
                    // is missing) plus a zero pad, or four 255 bytes when the element is absent.
                    // The fixed part of global.bin is thus 6 + 6 + 18 + 4 = 34 bytes.
                    if (heatingNode != null)
                    {
                        output.Write(ParseByte(heatingNode, "HeatingLayerID"));
                        output.Write(ParseByte(heatingNode, "HeatingOperationsLayerID"));

                        output.Write(ParseByte(heatingNode, "PermanentBuildingProtectionLayerID"));
                        output.Write((byte)0);
                    }
                    else
                    {
                        output.Write(new byte[] { 255, 255, 255, 255 });
                    }
                }

                // Without the UsedLanguages file global.bin ends after the heating block. Loading
                // into the same XmlDocument replaces the GlobalData content, which is no longer
                // needed at this point.
                if (File.Exists(path.UsedLanguages))
                {
                    using (StreamReader sr = new StreamReader(path.UsedLanguages))
                    {
                        doc.Load(sr);

                        //UsedLanguages
                        XmlNodeList usedLanguageNodes = doc.SelectNodes("/UsedLanguages/Language");

                        if (usedLanguageNodes != null && usedLanguageNodes.Count > 0)
                        {
                            // A count byte, then 6 bytes per language: ID, a zero pad, and the
                            // bitmap and text base offsets as ushorts (0xFFFF when missing).
                            // Example: two languages give 1 + 2 × 6 = 13 bytes.
                            output.Write((byte)usedLanguageNodes.Count);
                            foreach (XmlNode usedLanguageNode in usedLanguageNodes)
                            {
                                output.Write(ParseByte(usedLanguageNode, "ID"));
                                output.Write((byte)0);
                                output.Write(ParseUInt16(usedLanguageNode, "BitmapBaseOffset"));
                                output.Write(ParseUInt16(usedLanguageNode, "TextBaseOffset"));
                            }
                        }
                        else
                        {
                            // always generate a valid (but empty) used language table
                            output.Write((byte)0);
                        }
                    }
                }

                // The packer gets the stream while it is still open and after the last write; the
                // enclosing using closes it right after. Every writer below ends the same way.
                BinFilePacker.Add(BinFileType.GlobalData, fs);
            }
        }

        /// <summary>
        /// Writes szene.bin: a scene count byte (left out for Ralvinex), then per scene an index
        /// byte, a zero byte and exactly _MaxEntriesForSzene entries of 6 bytes (read ID, write ID,
        /// 4-byte value slot). Under Current a scene takes 2 + 128 × 6 = 770 bytes, under Ralvinex 2
        /// + 16 × 6 = 98. ProcessCommunicationObjectsBinary must have run first, because every
        /// WriteComID is looked up in mCommunicationObjects.
        /// </summary>
        public void WriteSzenarios(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();

            using (FileStream fs = File.Open(path.Output + "szene.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                using (StreamReader sr = new StreamReader(path.Szenarios))
                {
                    doc.Load(sr);

                    XmlNodeList szenes = doc.SelectNodes("/Szenarios/Szenario");

                    // Scene indices count up from 0 in document order; the index byte is never
                    // read from the XML.
                    byte curSzene = 0;
                    // Ralvinex files start directly with the first scene; the count byte exists
                    // only for the other versions.
                    if (this.Version != Version.Ralvinex)
                    {
                        output.Write((byte)szenes.Count);
                    }

                    foreach (XmlNode szene in szenes)
                    {
                        XmlNodeList szeneEntries = szene.SelectNodes("SzenarioEntry");
                        int countrEntriesInSzene = 0;
                        output.Write(curSzene++);
                        output.Write((byte)0);

                        foreach (XmlNode szeneEntry in szeneEntries)
                        {
                            countrEntriesInSzene++;

                            output.Write(byte.Parse(szeneEntry.Attributes["ReadComID"].Value));

                            // The write ID is a position in CommunicationObjects.xml and must be a
                            // key in mCommunicationObjects, or the lookup two lines below throws
                            // KeyNotFoundException.
                            byte comId = byte.Parse(szeneEntry.Attributes["WriteComID"].Value);
                            output.Write(comId);

                            int lengthLeftOver = MaxDataSizeForSzenario;
                            string type = this.mCommunicationObjects[comId].Type;
                            byte length = this.mCommunicationObjects[comId].Length;


                            //Writing actual data
                            string value = szeneEntry.Attributes["Data"].Value.Trim();
                            string conversionType = szeneEntry.Attributes["TypeForGenerator"].Value.Trim();

                            // TypeForGenerator must name a ConversionType member or Enum.Parse
                            // throws; the byte count returned by the writer replaces the length
                            // taken from the object table.
                            ConversionType convType = (ConversionType)Enum.Parse(typeof(ConversionType), conversionType);

                            length = WriteComObjectValueToBin(output, value, convType);

                            // The value slot always totals 4 bytes: a 2-byte float leaves 2 bytes
                            // of 255, and a type that writes nothing, such as dataType_Time,
                            // leaves all 4 as 255.
                            lengthLeftOver -= length;

                            for (int i = 0; i < lengthLeftOver; i++)
                            {
                                output.Write((byte)255);
                            }
                        }

                        //rest write 255
                        if (countrEntriesInSzene != _MaxEntriesForSzene)
                        {
                            // Unused slots get 255 for both IDs and the whole value, so every
                            // scene has the same length. Example: 3 entries under Current leave
                            // 125 slots, 750 bytes of 255.
                            for (int i = countrEntriesInSzene; i < _MaxEntriesForSzene; i++)
                            {
                                output.Write((byte)255);
                                output.Write((byte)255);
                                for (int j = 0; j < MaxDataSizeForSzenario; j++)
                                {
                                    output.Write((byte)255);
                                }
                            }
                        }
                    }
                }
                this.BinFilePacker.Add(BinFileType.Szenarios, fs);
            }
        }

        /// <summary>
        /// Writes alarms.bin: an 18-byte header (count, four view IDs, a reserved byte, six
        /// ushorts), a 26-byte record per alarm, and one trailing 255. Example: two alarms give 18
        /// + 2 × 26 + 1 = 71 bytes. Records follow document order.
        /// </summary>
        public void WriteAlarmsBinary(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();

            using (FileStream fs = File.Open(path.Output + "alarms.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                using (StreamReader sr = new StreamReader(path.Alarms + "Alarm.xml"))
                {
                    doc.Load(sr);

                    // The root Alarms element carries the global settings; ParseByte returns 255
                    // for a missing view ID, so an absent attribute reads the same as an explicit
                    // 0xFF.
                    XmlNode alarmData = doc.SelectSingleNode("/Alarms");

                    // A path relative to the document node; it selects the same elements as
                    // "/Alarms/Alarm".
                    XmlNodeList alarms = doc.SelectNodes("Alarms/Alarm");

                    // Alarm count - exactly one byte!
                    output.Write((byte)alarms.Count);

                    // global alarm data
                    output.Write(ParseByte(alarmData, "FirstAlarmViewID"));         // 0xFF means deactivated
                    output.Write(ParseByte(alarmData, "FirstMessageViewID"));       // 0xFF means deactivated
                    output.Write(ParseByte(alarmData, "NoActiveAlarmID"));          // 0xFF means deactivated
                    output.Write(ParseByte(alarmData, "NoActiveMessageID"));        // 0xFF means deactivated

                    // reserved byte
                    output.Write((byte)255);

                    // The three timing values default to 60, 60 and 300 when absent or unparsable;
                    // the three ID fields after them default to 0xFFFF.
                    output.Write(ParseUInt16(alarmData, "AlarmTonStop", 60));
                    output.Write(ParseUInt16(alarmData, "AlarmRepeatAck", 60));
                    output.Write(ParseUInt16(alarmData, "AlarmRepeatAfterAutoStop", 300));
                    output.Write(ParseUInt16(alarmData, "ExternalAckIconID"));
                    output.Write(ParseUInt16(alarmData, "UndefinedMessageIconID"));
                    output.Write(ParseUInt16(alarmData, "UndefinedMessageTextID"));


                    // data per alarm
                    foreach (XmlNode alarmNode in alarms)
                    {
                        // ID - exactly one byte!
                        output.Write(byte.Parse(alarmNode.Attributes["ID"].Value.ToString()));

                        // Channel ID - exactly one byte!
                        output.Write(byte.Parse(alarmNode.Attributes["ChannelID"].Value.ToString()));

                        output.Write(ParseByte(alarmNode, "LayerRef"));

                        // Alarmfunktion tells an alarm from a message; it is stored as 1 or 0 and
                        // also chooses which LED attribute fills the LED byte further down.
                        bool alarmFunction = bool.Parse(alarmNode.Attributes["Alarmfunktion"].Value);
                        output.Write(alarmFunction == false ? (byte)0 : (byte)1);

                        // Alarm Priority - exactly one byte!
                        output.Write(byte.Parse(alarmNode.Attributes["AlarmPriority"].Value.ToString()));

                        output.Write((byte)255);        // ----- reserved (1 byte)

                        // These two, like ID, ChannelID and AlarmPriority, are parsed directly: a
                        // missing attribute throws NullReferenceException and a bad value throws,
                        // instead of falling back to a default as the ParseByte and ParseUInt16
                        // fields do.
                        output.Write(ushort.Parse(alarmNode.Attributes["AlarmTextDisplay"].Value.ToString()));
                        output.Write(ushort.Parse(alarmNode.Attributes["AlarmSymbol"].Value.ToString()));

                        // Both branches write exactly one byte, keeping the record at 26 bytes: an
                        // alarm stores the ordinal of its AlarmLEDAlarmModes name, a message
                        // stores AlarmLEDMessage as a raw number, 255 when missing.
                        if (alarmFunction == true)
                        {
                            // Alarm - LED setting - exactly one byte!
                            output.Write((byte)(int)Enum.Parse(typeof(AlarmLEDAlarmModes), alarmNode.Attributes["AlarmLEDAlarm"].Value.ToString()));
                        }
                        else
                        {
                            // Message - LED setting - exactly one byte!
                            output.Write(ParseByte(alarmNode, "AlarmLEDMessage"));
                        }

                        // AlarmDisplayBrightness must be "True" or "False" in any letter case;
                        // bool.Parse throws for anything else.
                        output.Write(bool.Parse(alarmNode.Attributes["AlarmDisplayBrightness"].Value) == true ? (byte)1 : (byte)0);

                        // Alarm acknowledge value - exactly one byte!
                        output.Write(byte.Parse(alarmNode.Attributes["AlarmAckCOValue"].Value.ToString()));

                        // Alarm condition bit - exactly one byte!
                        output.Write(byte.Parse(alarmNode.Attributes["AlarmCondition1Bit"].Value.ToString()));

                        // Alarm trigger condition - exactly one byte!
                        try
                        {
                            // Any failure here, such as a missing attribute or an unknown name, is
                            // swallowed and 0 is written, so the record keeps its length;
                            // AlarmBehaviour below is handled the same way.
                            output.Write((byte)(int)Enum.Parse(typeof(AlarmTriggerWhenModes), alarmNode.Attributes["AlarmTriggerWhen"].Value.ToString()));
                        }
                        catch
                        {
                            output.Write((byte)0);
                        }

                        // Alarm behaviour - exactly one byte!
                        try
                        {
                            output.Write((byte)(int)Enum.Parse(typeof(AlarmBehaviour), alarmNode.Attributes["AlarmBehaviour"].Value.ToString()));
                        }
                        catch
                        {
                            output.Write((byte)0);
                        }

                        // Symbol replacement values (step 2 byte)
                        output.Write(ParseUInt16(alarmNode, "AlarmSymbolValue1"));
                        // In both the symbol pair and the text pair Value1 is written before
                        // Value0; each is 0xFFFF when absent.
                        output.Write(ParseUInt16(alarmNode, "AlarmSymbolValue0"));

                        // Text replacement values (step 2 byte)
                        output.Write(ParseUInt16(alarmNode, "AlarmTextValue1"));
                        output.Write(ParseUInt16(alarmNode, "AlarmTextValue0"));

                        // Text bus
                        output.Write(ushort.Parse(alarmNode.Attributes["AlarmTextBus"].Value.ToString()));
                    }
                }

                // trailing reserved byte
                output.Write((byte)255);

                BinFilePacker.Add(BinFileType.Alarms, fs);
            }
        }

        /// <summary>
        /// Writes channels.bin as a flat list of 2-byte records, the Function ordinal then Param,
        /// with no count or header, so the channel count equals the file length divided by 2.
        /// Example: three channels give 6 bytes. An unknown Function name or a Param outside 0–255
        /// throws and stops the run.
        /// </summary>
        public void WriteWirelessChannelsBinary(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();

            using (FileStream fs = File.Open(path.Output + "channels.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                using (StreamReader sr = new StreamReader(path.Channels + "WirelessChannels.xml"))
                {
                    doc.Load(sr);

                    XmlNodeList wirelessChannels = doc.SelectNodes("Channels/Channel");

                    // channels
                    foreach (XmlNode nodeChannel in wirelessChannels)
                    {
                        output.Write((byte)(int)Enum.Parse(typeof(WirelessFunctions), nodeChannel.Attributes["Function"].Value.ToString()));
                        output.Write(byte.Parse(nodeChannel.Attributes["Param"].Value));
                    }
                }

                BinFilePacker.Add(BinFileType.Channel, fs);
            }
        }

        /// <summary>
        /// Writes timing.bin: one 1362-byte block per WeekProfile, then one 255 byte. A block holds
        /// 4 header bytes (sequence or 0, type or 0, two object IDs) and 7 days of 194 bytes; a day
        /// is 2 header bytes plus 16 entries of 12 bytes (2-byte time, 8 value bytes, counter, last
        /// byte). 4 + 7 × (2 + 16 × 12) = 1362. Missing weekdays are written as empty days, so each
        /// day's table sits at a fixed position in the block.
        /// </summary>
        public void WriteTimingBinary(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();
            // Counts shutter profiles across the whole file: the first shutter profile gets 0 and
            // the second 1, whatever other profiles lie between them.
            byte ShutterTimeSwitchID = 0;

            using (FileStream fs = File.Open(path.Output + "timing.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                // Hold the IDs and conversion types of the current shutter profile's objects; its
                // switch points later encode their ComValue attributes with timedCoType, so these
                // must be filled before that profile's DayProfile loop.
                byte[] timedCOs = new byte[2];
                ConversionType[] timedCoType = new ConversionType[2];
                byte commandCount = 0;

                using (StreamReader sr = new StreamReader(path.Timing + "Timing.xml"))
                {
                    doc.Load(sr);

                    XmlNodeList weekProfiles = doc.SelectNodes("WeekProfiles/WeekProfile");

                    foreach (XmlNode weekProfile in weekProfiles)
                    {
                        // Type must name a TimeSwitchModes member; its numeric value becomes the
                        // type byte below.
                        TimeSwitchModes type = (TimeSwitchModes)Enum.Parse(typeof(TimeSwitchModes), weekProfile.Attributes["Type"].Value.ToString());

                        // for shutter timeswitch: add a sequential id
                        if (type == TimeSwitchModes.ShutterTimeSwitch)
                        {
                            output.Write(ShutterTimeSwitchID++);
                            // It seems the RC only can handle up to 255 shutter timeswitch programs
                        }
                        else
                        {
                            // all other timeswitch programs use the 'reserved'-byte
                            output.Write((byte)0);
                        }

                        // the definition of the 'Type'-byte is used to detect
                        // if a timeswitch table may be clear on the RC
                        // - this table may be cleared only if it has been deactivated by the user 
                        //   (that means that there are zero entries for all seven weekdays associated with this timeswitch table
                        //   in the MainView software!)
                        // so if there is a 'DayProfile' tag inside the 'WeekProfile' individual tag then the type byte 
                        // will represent the respective timeswitch type - else (no 'DayProfile' data)
                        // the type byte is 0 which means that the table may not be cleared!
                        if (weekProfile.ChildNodes.Count > 0)
                        {
                            // ChildNodes counts every child node, so a shutter profile that has
                            // ComObject children but no DayProfile still writes its type here.
                            output.Write((byte)type);
                        }
                        else
                        {
                            output.Write((byte)0);
                        }

                        Day currentDay = Day.Monday;

                        //if shuttertimer -> read actual communication objects
                        if (type == TimeSwitchModes.ShutterTimeSwitch)
                        {
                            // Exactly one or two ComObject children are accepted, anything else
                            // reaches the throw below. The IDs are written straight into the two
                            // header bytes in document order, and the fill below pads a single
                            // object to 2 bytes.
                            if (weekProfile.SelectNodes("ComObject").Count <= 2 && weekProfile.SelectNodes("ComObject").Count > 0)
                            {
                                // ShutterTimeSwitch needs at least one ComObject
                                commandCount = 0;
                                // Reset for each shutter profile so that an unused second slot
                                // holds 0xFF rather than the previous profile's ID.
                                timedCOs[0] = 0xFF;
                                timedCOs[1] = 0xFF;
                                foreach (XmlNode comObject in weekProfile.SelectNodes("ComObject"))
                                {
                                    // ID -> we just want the written value not the read id!
                                    byte id = Byte.Parse(comObject.Attributes["ID"].Value.ToString());
                                    output.Write(id);

                                    if (commandCount < 2)
                                    {
                                        timedCOs[commandCount] = id;
                                        timedCoType[commandCount++] = (ConversionType)Enum.Parse(typeof(ConversionType), comObject.Attributes["Type"].Value.ToString());
                                    }
                                }

                                if (commandCount < 1)
                                {
                                    // fill up with 255 to fill up to 2 bytes to be consistent with the communicationobjects.xml ComObjectDef "Length": 2
                                    // will be ignored by the system
                                    output.Write((byte)255);
                                }

                                if (commandCount < 2)
                                {
                                    // fill up with 255 to fill up to 2 bytes to be consistent with the ComObjectDef "Length": 2
                                    // will be ignored by the system
                                    output.Write((byte)255);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("For Channel Timer Programs there must be 1 or 2 Communication Objects defined. Found #: " + weekProfile.SelectNodes("ComObject").Count);
                            }
                        }
                        else
                        {
                            // all other timeswitch programs use the ID for the communication object as 255
                            output.Write((byte)255);
                            output.Write((byte)255);

                        }

                        // Counts switch points across all days of this profile, starting at 1, and
                        // is written into each real entry; dummy and fill entries do not advance
                        // it.
                        byte tableCounter = 1;

                        // True when the whole profile holds exactly one switch point across all
                        // its DayProfiles; in that case Monday is given a 00:00 entry in addition
                        // to that point.
                        bool singleDayProfile = weekProfile.SelectNodes("*/TimeSwitchPointEntry").Count == 1;

                        foreach (XmlNode day in weekProfile.SelectNodes("DayProfile"))
                        {
                            ushort timeInMinutes = 0;
                            // Day must name a Day member. Days must be ascending and unique: after
                            // a day is written currentDay moves one past it, so a repeated day
                            // also reaches the exception below.
                            Day curDay = (Day)Enum.Parse(typeof(Day), day.Attributes["Day"].Value.ToString());

                            // Counts the entries written for this day, the dummy entry included,
                            // so that the fill loop afterwards tops the day up to exactly 16.
                            int memoryCounter = 0;

                            if ((int)currentDay > (int)curDay)
                            {
                                throw new ApplicationException("Exception while writing timing binary: In the XML file the days must be in ascending order (from monday to sunday)");
                            }

                            // Writes the empty days that come before this one. Example: a profile
                            // holding only Wednesday writes Monday and Tuesday here before
                            // Wednesday's own table.
                            while (currentDay < curDay)
                            {

                                // For a single-point profile that starts after Monday, Monday
                                // still gets header 0x01 and one 00:00 entry followed by 15 fill
                                // entries, keeping it 194 bytes like any other day.
                                if (singleDayProfile && currentDay == Day.Monday)
                                {
                                    // we just want one empty dayProfile and use all others as generic dayprofiles
                                    output.Write((byte)0x01);
                                    output.Write((byte)0);
                                    output.Write((ushort)0);
                                    output.Write((uint)0xFFFFFFFF);
                                    output.Write((uint)0xFFFFFFFF);
                                    output.Write((byte)0x00);
                                    output.Write((byte)0xAA);


                                    for (int tablePoints = 0; tablePoints < MaxTimeSwitchPointEntries - 1; tablePoints++)
                                    {
                                        output.Write((ushort)0xFFFF);
                                        output.Write((uint)0xFFFFFFFF);
                                        output.Write((uint)0xFFFFFFFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xBB);
                                    }
                                }
                                else
                                {
                                    // A skipped day gets header 0xFF, 0 and 16 fill entries, again
                                    // 2 + 16 × 12 = 194 bytes.
                                    output.Write((byte)0xFF);
                                    output.Write((byte)0);

                                    for (int tablePoints = 0; tablePoints < MaxTimeSwitchPointEntries; tablePoints++)
                                    {
                                        output.Write((ushort)0xFFFF);
                                        output.Write((uint)0xFFFFFFFF);
                                        output.Write((uint)0xFFFFFFFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xCC);
                                    }
                                }

                                currentDay++;
                            }

                            if (curDay == currentDay)
                            {
                                // A present day stores its Day ordinal plus one, so the first Day
                                // member is stored as 1; skipped days use 0xFF instead.
                                output.Write((byte)((int)curDay + 1));
                                output.Write((byte)0);

                                // ChildNodes counts every child of the DayProfile, not only
                                // TimeSwitchPointEntry elements.
                                if (day.ChildNodes.Count > MaxTimeSwitchPointEntries)
                                {
                                    throw new ApplicationException("Only 16 SwitchPointEntries allowed");
                                }

                                if (singleDayProfile && currentDay == Day.Monday)
                                {
                                    // the first entry within the generic day must not have the default day profile's time value (00:00)
                                    // in this case the timer will never switch (because the time can only be 00:00 once a day)
                                    // -> simply insert a dummy entry
                                    memoryCounter++;
                                    output.Write((ushort)0);
                                    output.Write((uint)0xFFFFFFFF);
                                    output.Write((uint)0xFFFFFFFF);
                                    output.Write((byte)00);
                                    output.Write((byte)0xDD);
                                }

                                // Each entry is 12 bytes: the minute of day, 8 value bytes whose
                                // layout depends on the profile type, the table counter and a
                                // constant last byte.
                                foreach (XmlNode timeSwitchPointEntry in day)
                                {
                                    // Example: Time "06:45" gives 6 × 60 + 45 = 405.
                                    timeInMinutes = GetTimeInMinutes(timeSwitchPointEntry.Attributes["Time"].Value.ToString());
                                    if (currentDay == (Day)0 && timeInMinutes == 0)
                                    {
                                        // the first entry within the default day must not have time value (00:00)
                                        // in this case the timer will never switch (because the time can only be 00:00 once a day)
                                        // -> make the default dayprofile's first entry 00:01 instead
                                        timeInMinutes += 1;
                                    }
                                    memoryCounter++;
                                    output.Write(timeInMinutes);

                                    // Heater and scene-light entries put the value in the first of
                                    // the 8 value bytes and set the other seven to 0xFF; a heater
                                    // Value is a HeaterModes name stored as its ordinal, a
                                    // scene-light Value is a raw byte.
                                    if (type == TimeSwitchModes.HeaterTimeSwitch)
                                    {
                                        output.Write((byte)(int)Enum.Parse(typeof(HeaterModes), timeSwitchPointEntry.Attributes["Value"].Value.ToString()));
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                    }
                                    else if (type == TimeSwitchModes.SzeneLightTimeSwitch)
                                    {
                                        output.Write(byte.Parse(timeSwitchPointEntry.Attributes["Value"].Value.ToString()));
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                        output.Write((byte)0xFF);
                                    }
                                    else if (type == TimeSwitchModes.ShutterTimeSwitch)
                                    {
                                        // fill them all up!
                                        commandCount = 0;
                                        // Each ComValue is encoded with the type of the ComObject
                                        // at the same position and padded with 255 to 4 bytes,
                                        // giving two 4-byte slots per entry. Example: a 2-byte
                                        // float takes 2 bytes plus 2 bytes of 255.
                                        foreach (XmlNode comValue in timeSwitchPointEntry.SelectNodes("ComValue"))
                                        {
                                            byte writtenBytesForComValue = WriteComObjectValueToBin(output, comValue.Attributes["Value"].Value.ToString(), timedCoType[commandCount]);
                                            commandCount++;

                                            for (int fill = MaxDataSizeForSzenario; fill > writtenBytesForComValue; --fill)
                                            {
                                                output.Write((byte)255);
                                            }
                                        }

                                        // A missing ComValue still takes its 4-byte slot, so a
                                        // shutter entry stays 12 bytes with zero, one or two
                                        // values.
                                        if (commandCount < 1)
                                        {
                                            // fill up with 255 to fill up to 4 bytes to be consistent with the communicationobjects.xml ComObjectDef "Length": 2 
                                            // will be ignored by the system
                                            output.Write((uint)0xFFFFFFFF);
                                        }

                                        if (commandCount < 2)
                                        {
                                            // fill up with 255 to fill up to 4 bytes to be consistent with the ComObjectDef "Length": 2
                                            // will be ignored by the system
                                            output.Write((uint)0xFFFFFFFF);
                                        }
                                    }

                                    // The profile-wide counter comes first, then 0x11; real
                                    // entries end with 0x11, while each fill path writes a
                                    // different constant in that position.
                                    output.Write(tableCounter++);

                                    output.Write((byte)0x11);

                                    if (memoryCounter > 16)
                                    {
                                        break;
                                    }
                                }
                            }

                            // fill up with 255
                            for (int n = memoryCounter; n < 16; n++)
                            {
                                output.Write((ushort)0xFFFF);
                                output.Write((uint)0xFFFFFFFF);
                                output.Write((uint)0xFFFFFFFF);
                                output.Write((byte)0xFF);
                                output.Write((byte)0x22);
                            }

                            // Moving one day past the written day makes the next DayProfile, and
                            // the trailing loop, start at the following weekday.
                            currentDay++;
                        }

                        // Writes empty days after the last DayProfile: a profile holding only
                        // Monday gets six of them, and a profile with no DayProfile gets seven.
                        for (int i = (int)currentDay; i < 7; i++)
                        {
                            output.Write((byte)0xFF);
                            output.Write((byte)0x00);

                            for (int j = 0; j < 16; j++)
                            {
                                output.Write((ushort)0xFFFF);
                                output.Write((uint)0xFFFFFFFF);
                                output.Write((uint)0xFFFFFFFF);
                                output.Write((byte)0xFF);
                                output.Write((byte)0x33);
                            }
                        }
                    }
                    // Checked only in debug builds; at this point the stream length is the sum of
                    // the week profile blocks, so a length that is not a multiple of 1362 means
                    // some entry path wrote a different number of bytes.
                    Debug.Assert(output.BaseStream.Length % 1362 == 0, "Writing Timings.bin: Incorrect number of bytes written");
                    // reserved byte empty table
                    output.Write((byte)255);
                }
                BinFilePacker.Add(BinFileType.Timmings, fs);
            }
        }

        /// <summary>
        /// Converts "HH:MM" to minutes since midnight, e.g. "07:30" gives 450. There is no range
        /// check, so "24:00" yields 1440, and a string without ':' throws IndexOutOfRangeException.
        /// </summary>
        private ushort GetTimeInMinutes(String time)
        {
            return (ushort)((int.Parse(time.Split(':')[0]) * 60) + int.Parse(time.Split(':')[1]));
        }

        /// <summary>
        /// Writes texts.bin as an index of 4-byte records followed by the strings back to back.
        /// Each string gets a trailing NUL before its length and offset are taken, and offsets
        /// count from the start of the file. Example: "On" and "Off" become lengths 3 and 4; the
        /// index takes 8 bytes, so the records hold offset 8 with length 3 and offset 11 with
        /// length 4.
        /// </summary>
        public void WriteTextBinary(RoomControllerPath path)
        {
            // Reused for every record: bytes 0–2 hold the offset low byte first, byte 3 the
            // length.
            byte[] textOffset = new byte[4];

            XmlDocument doc = new XmlDocument();

            // ISO-8859-1 turns each char into exactly one byte, so the char counts used for
            // lengths and offsets match the bytes written; a character outside that set is
            // replaced by the encoder but still takes one byte.
            Encoding ISO_8859_1 = Encoding.GetEncoding("iso-8859-1");

            using (FileStream fs = File.Open(path.Output + "texts.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                List<String> texts = new List<String>();

                using (StreamReader sr = new StreamReader(path.Texts + "Texts.xml"))
                {
                    doc.Load(sr);

                    XmlNodeList textNodes = doc.SelectNodes("Texts/Text");

                    foreach (XmlNode textNode in textNodes)
                    {
                        // Texts keep document order, so a Text's position in Texts.xml is its
                        // index in the table.
                        texts.Add(textNode.Attributes["value"].Value + (char)0);
                    }



                    int actualTextOffset = texts.Count * 4;
                    for (int i = 0; i < texts.Count; i++)
                    {
                        //Write Adress
                        textOffset[2] = (byte)(actualTextOffset >> 16);
                        textOffset[1] = (byte)((actualTextOffset & 0xFF00) >> 8);
                        textOffset[0] = (byte)(actualTextOffset & 0xFF);
                        textOffset[3] = (byte)texts[i].Length;

                        output.Write(textOffset);

                        actualTextOffset += texts[i].Length;
                    }

                    foreach (String text in texts)
                    {
                        output.Write(ISO_8859_1.GetBytes(text));
                    }
                }

                BinFilePacker.Add(BinFileType.Text, fs);
            }
        }

        /// <summary>
        /// Writes pictures.bin from the decoded pictures in ascending id order: a 10-byte record
        /// per picture (3-byte offset from file start plus a zero byte, 3-byte compressed size plus
        /// a zero byte, the compressor's wasUsed flag, a reserved zero), then the compressed data
        /// in the same order. Example: two pictures of 100 and 60 compressed bytes give a 20-byte
        /// index, so their offsets are 20 and 120. A record's position is the rank of the id, not
        /// the id itself.
        /// </summary>
        public void WriteIconBinary(RoomControllerPath path)
        {

            using (FileStream fs = File.Open(path.Output + "pictures.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                Int32 actualPictureOffset = data.Values.Count * 10;
                byte[] offset = new byte[4];

                Int32 picSize = 0;

                byte wasUsed;
                byte[] actualPicture, compressed;
                foreach (byte[] uncompressed in data.Values)
                {

                    actualPicture = uncompressed;

                    compressed = null;

                    //Write Adress
                    offset[2] = (byte)(actualPictureOffset >> 16);
                    offset[1] = (byte)((actualPictureOffset & 0xFF00) >> 8);
                    offset[0] = (byte)(actualPictureOffset & 0xFF);
                    output.Write(offset);

                    // The size written into this record, and the offset of the next picture, come
                    // from this first Compress call.
                    compressed = mCompressor.Compress(actualPicture, out wasUsed);
                    mCompressor.TestDecompression(compressed, actualPicture, wasUsed);
                    picSize = compressed.Length;

                    offset[2] = (byte)(picSize >> 16);
                    offset[1] = (byte)((picSize & 0xFF00) >> 8);
                    offset[0] = (byte)(picSize & 0xFF);
                    output.Write(offset);
                    output.Write(wasUsed);
                    output.Write((byte)0); //reserverd

                    actualPictureOffset += compressed.Length;
                }

                // Offsets above were computed from the lengths of the first pass, so this second
                // pass must produce bytes of the same length for each picture, in the same order.
                foreach (byte[] uncompressed in data.Values)
                {

                    actualPicture = uncompressed;

                    output.Write(mCompressor.Compress(actualPicture, out wasUsed));
                }

                BinFilePacker.Add(BinFileType.Bitmaps, fs);
            }
        }

        /// <summary>
        /// Decodes one uncompressed 24-bit bitmap, stored bottom row first, into 16-bit 5-6-5
        /// pixels and stores them in data under the id. It reads 26 header bytes for the pixel data
        /// offset (bytes 10–13) and the width and height (from bytes 18 and 22), skips to the pixel
        /// data, then reads one padded row at a time. A repeated id makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private void ProcessPicture(String fileName, int id, RoomControllerPath path)
        {
            using (BinaryReader reader = new BinaryReader(File.Open(path.Bitmaps + fileName, FileMode.Open, FileAccess.Read)))
            {

                byte[] bmpHeader = new byte[26];
                if (reader.Read(bmpHeader, 0, 26) != 26)
                {
                    throw new ApplicationException("Cant read header in file: " + fileName);
                }

                int width = bmpHeader[18] + (bmpHeader[19] << 8) + (bmpHeader[20] << 16) + (bmpHeader[21] << 24);
                int height = bmpHeader[22] + (bmpHeader[23] << 8) + (bmpHeader[24] << 16) + (bmpHeader[25] << 24);

                mPictureSizes.Add(id, new int[] { width, height });

                // 24-bit rows are padded to a multiple of 4 bytes, and that padding always equals
                // width % 4: width 5 gives 15 pixel bytes plus 1 pad byte, width 2 gives 6 plus 2.
                var remainder = width % 4;

                int offsetForData = bmpHeader[10] + (bmpHeader[11] << 8) + (bmpHeader[12] << 16) + (bmpHeader[13] << 24);
                byte[] compressedData = new byte[width * 3 + remainder];
                byte[] uncompressedData = new byte[width * height * 2];

                // Consumes the rest of the header up to the pixel data offset, so the next read
                // starts at the first stored row.
                reader.ReadBytes(offsetForData - 26);

                // Filling runs backwards from the last byte: the first stored row (the bottom of
                // the image) lands at the end of the array and each row is read right to left, so
                // the result runs top-down and left to right.
                int destIndex = height * width * 2 - 1;
                int actualBit;

                for (int row = 0; row < height; row++)
                {
                    reader.Read(compressedData, 0, width * 3 + remainder);
                    for (int column = width * 3 - 3; column >= 0; column -= 3)
                    {
                        // Pixel bytes are blue, green, red; the top 5 bits of red, 6 of green and
                        // 5 of blue form a 16-bit value. Example: pure red (B 0, G 0, R 255) gives
                        // 0xF800, which ends up as 0x00 then 0xF8, low byte first in array order.
                        actualBit = (((compressedData[column + 2] & 0xF8) << 8) | ((compressedData[column + 1] & 0xFC) << 3) + ((compressedData[column] & 0xF8) >> 3));

                        uncompressedData[destIndex--] = (byte)(actualBit >> 8);
                        uncompressedData[destIndex--] = (byte)(actualBit & 0xFF);
                    }
                }

                data.Add(id, uncompressedData);
            }
        }


        /// <summary>
        /// Reads RoomControllers.xml from the working directory and builds one RoomControllerPath
        /// per RoomController element in document order; each becomes one generation pass in
        /// button1_Click.
        /// </summary>
        private List<RoomControllerPath> GetRCPathes()
        {
            XmlDocument doc = new XmlDocument();

            List<RoomControllerPath> result = new List<RoomControllerPath>();

            using (StreamReader sr = new StreamReader("RoomControllers.xml"))
            {
                doc.Load(sr);

                XmlNodeList nodes = doc.SelectNodes("/RoomControllers/RoomController");

                foreach (XmlNode node in nodes)
                {
                    result.Add(new RoomControllerPath(node));
                }
            }

            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            List<RoomControllerPath> pathes = GetRCPathes();

            foreach (RoomControllerPath path in pathes)
            {
                // State from the previous controller is cleared first; otherwise data.Add and
                // mCommunicationObjects.Add would throw on ids and keys already present.
                data.Clear();
                mPictureSizes.Clear();
                testCompressed.Clear();
                mCommunicationObjects.Clear();
                binFilepacker = new BinFilePacker();

                // The writers append file names directly to path.Output without Path.Combine, so
                // the folder path they get must end with a separator.
                System.IO.Directory.CreateDirectory(path.Output);

                // Pictures must be decoded before WriteIconBinary, which only reads data.
                ProcessPictures(path);
                WriteIconBinary(path);

                // must be processed before the menu is written and after the icons written!
                ProcessCommunicationObjectsBinary(path);
                WriteMenuBinary(path);
                WriteTextBinary(path);


                // The object table comes after the menu because WriteMenuBinary stores the dimmer
                // RAM offsets this table writes out; WriteSzenarios also reads
                // mCommunicationObjects for each WriteComID.
                WriteCommunicationObjectsBinary(path);
                WriteSzenarios(path);
                WriteGlobalData(path);

                WriteWirelessChannelsBinary(path);
                WriteTimingBinary(path);
                WriteAlarmsBinary(path);

                // The packed image is written next to the individual .bin files, as rcconfig.bin
                // in the same output folder.
                this.BinFilePacker.AddFromDir(path.Output);
                this.BinFilePacker.PackToFile(Path.Combine(path.Output, "rcconfig.bin"));
            }
        }

        /// <summary>
        /// Decodes every Picture in PictureMapping.xml in document order; name is a file under
        /// path.Bitmaps and id an integer key, and a missing attribute or non-numeric id throws.
        /// </summary>
        public void ProcessPictures(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();

            using (StreamReader sr = new StreamReader(path.PictureMapping + "PictureMapping.xml"))
            {
                doc.Load(sr);

                XmlNodeList pictures = doc.SelectNodes("/Pictures/Picture");

                foreach (XmlNode picture in pictures)
                {
                    ProcessPicture(picture.Attributes["name"].Value, int.Parse(picture.Attributes["id"].Value), path);
                }
            }
        }

        /// <summary>
        /// Writes comobj.bin from the CommunicationObjectsDef.xml resource in the RCEdit assembly,
        /// not from the project folder. The header holds the definition count and the total RAM
        /// size, each as 2 bytes high byte first, unlike the BinaryWriter values elsewhere. Then
        /// come 4 bytes per definition: MaxLength, flags, and the RAM offset high byte first. The
        /// nth definition is paired with the nth project object, so the project list needs at least
        /// as many objects as there are definitions.
        /// </summary>
        public void WriteCommunicationObjectsBinary(RoomControllerPath path)
        {
            int icon_offset = 0;
            XmlDocument doc = new XmlDocument();

            using (FileStream fs = File.Open(path.Output + "comobj.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                StreamResourceInfo sri = System.Windows.Application.GetResourceStream(new System.Uri("RCEdit;component/CommunicationObjectsDef.xml", UriKind.RelativeOrAbsolute));

                // A null result or an empty stream leads to the ArgumentException in the else
                // branch instead of an empty table.
                if (sri != null && sri.Stream != null && sri.Stream.Length > 0)
                {
                    using (StreamReader sr = new StreamReader(sri.Stream))
                    {
                        doc.Load(sr);

                        XmlNode attributes = doc.SelectSingleNode("CommunicationObjects");
                        bool emulateAll = bool.Parse(attributes.Attributes["EmulateAll"].Value);


                        XmlNodeList objs = doc.SelectNodes("/CommunicationObjects/CommunicationObject");
                        output.Write((byte)(objs.Count >> 8));
                        output.Write((byte)objs.Count);

                        // Each MaxLength is rounded up to an even size before being added, so
                        // every object's RAM area stays word aligned. Example: MaxLengths 1, 2 and
                        // 3 give 2 + 2 + 4 = 8.
                        ushort ramSize = 0;
                        foreach (XmlNode obj in objs)
                        {
                            ramSize += ushort.Parse(obj.Attributes["MaxLength"].Value);
                            if (ushort.Parse(obj.Attributes["MaxLength"].Value) % 2 == 1) { ramSize++; } //align to word important!
                        }

                        output.Write((byte)(ramSize >> 8));
                        output.Write((byte)(ramSize));

                        icon_offset = 0;

                        foreach (XmlNode obj in objs)
                        {
                            output.Write(ParseByte(obj, "MaxLength"));

                            // With EmulateAll every flags byte is 255 and the project flags are
                            // not used; the RAM offset still comes from the project list.
                            if (emulateAll)
                            {
                                output.Write((byte)255);
                            }
                            else
                            {
                                output.Write(mCommunicationObjects[icon_offset].Flags);
                            }

                            // In the code shown, only the dimmer case in WriteMenuBinary sets
                            // RamData.
                            output.Write((byte)(mCommunicationObjects[icon_offset].RamData >> 8));
                            output.Write((byte)(mCommunicationObjects[icon_offset].RamData & 0xFF));
                            icon_offset++;
                        }
                    }
                }
                else
                {
                    throw new ArgumentException("Resource: 'RCEdit;component/CommunicationObjectsDef.xml'* not found");
                }

                BinFilePacker.Add(BinFileType.ComObjects, fs);
            }
        }

        /// <summary>
        /// Loads the project's CommunicationObjects.xml into mCommunicationObjects, keyed 0, 1, 2 …
        /// by document order; this is the numbering that WriteComID, ReadComObj and ReadSwitch use.
        /// Each entry keeps Length, Type and a flags byte built from ComObjectFlags. It must run
        /// before WriteMenuBinary, WriteCommunicationObjectsBinary and WriteSzenarios, and on an
        /// empty dictionary, or Add throws on key 0.
        /// </summary>
        public void ProcessCommunicationObjectsBinary(RoomControllerPath path)
        {
            int icon_offset = 0;
            XmlDocument doc = new XmlDocument();

            using (StreamReader sr = new StreamReader(path.ComObjs + "CommunicationObjects.xml"))
            {
                doc.Load(sr);

                XmlNodeList objs = doc.SelectNodes("/CommunicationObjects/CommunicationObject");

                foreach (XmlNode obj in objs)
                {
                    ComObjectFlags flag = ComObjectFlags.Default;

                    // IsEmulated is required: a missing attribute throws NullReferenceException
                    // and a non-boolean value throws FormatException.
                    if (bool.Parse(obj.Attributes["IsEmulated"].Value))
                    {
                        flag = flag | ComObjectFlags.IsEmulated;
                    }

                    // IsSwitchReadComObj is optional; a missing or malformed value is ignored and
                    // leaves that flag unset.
                    try
                    {
                        if (bool.Parse(obj.Attributes["IsSwitchReadComObj"].Value))
                        {
                            flag = flag | ComObjectFlags.IsSwitchReadComObj;
                        }
                    }
                    catch
                    {
                        // ignore
                    }

                    this.mCommunicationObjects.Add(icon_offset++, new CommunicationObject(byte.Parse(obj.Attributes["Length"].Value), obj.Attributes["Type"].Value, (byte)(int)flag));
                }
            }
        }

        /// <summary>
        /// Writes config.bin: per MenuItemCollection a 4-byte header (Count, LayerID and
        /// ClearScreen as given, 0 when missing, then a zero pad), then a 78-byte record per
        /// MenuItem. A record is 46 fixed bytes plus a 32-byte tail filled by the control type, the
        /// function and any RCPn parameters; size tracks the unused tail bytes, which are padded at
        /// the end. The Count attribute is copied, not counted from the MenuItem elements.
        /// </summary>
        public void WriteMenuBinary(RoomControllerPath path)
        {
            XmlDocument doc = new XmlDocument();

            //Offset for writing all but static boxes
            UInt16 offset = 0x0;

            byte curChannel = 0x0;

            // Maps a dimmer's ChannelID to the offset it already got, so all dimmers on the same
            // channel share one RAM slot.
            Dictionary<byte, UInt16> boxes = new Dictionary<byte, UInt16>();

            using (FileStream fs = File.Open(path.Output + "config.bin", FileMode.Create))
            {
                BinaryWriter output = new BinaryWriter(fs);

                using (StreamReader sr = new StreamReader(path.Menues))
                {
                    doc.Load(sr);

                    XmlNodeList menuItemCollections = doc.SelectNodes("/MenuStructure/MenuItemCollection");

                    foreach (XmlNode menuitemCollection in menuItemCollections)
                    {
                        output.Write(ParseByte(menuitemCollection, "Count", 0));
                        output.Write(ParseByte(menuitemCollection, "LayerID", 0));
                        byte clearScreen = ParseByte(menuitemCollection, "ClearScreen", 0);
                        output.Write(clearScreen);
                        output.Write((byte)0);

                        XmlNodeList menuItems = menuitemCollection.SelectNodes("MenuItem");

                        foreach (XmlNode menuItem in menuItems)
                        {
                            // The fixed part: nine ushorts, two bytes, Width and Height, four
                            // progress ushorts, six bytes, FunctionParam as an int and four more
                            // bytes, 46 in all. Missing ushorts default to 0xFFFF and bytes to
                            // 255; FunctionParam defaults to int.MaxValue and AccessLevel to 1.
                            output.Write(ParseUInt16(menuItem, "TextID"));
                            output.Write(ParseUInt16(menuItem, "IconID"));
                            output.Write(ParseUInt16(menuItem, "IconClickedID"));
                            output.Write(ParseUInt16(menuItem, "IconClickedLongID"));
                            output.Write(ParseUInt16(menuItem, "IconDisabledID"));
                            output.Write(ParseUInt16(menuItem, "X"));
                            output.Write(ParseUInt16(menuItem, "Y"));
                            output.Write(ParseUInt16(menuItem, "XT"));
                            output.Write(ParseUInt16(menuItem, "YT"));
                            output.Write(ParseByte(menuItem, "FontID"));
                            output.Write(ParseByte(menuItem, "FunctionClickedLongID"));
                            output.Write(ParseUInt16(menuItem, "Width"));
                            output.Write(ParseUInt16(menuItem, "Height"));
                            output.Write(ParseUInt16(menuItem, "ProgressX", 0xFFFF));
                            output.Write(ParseUInt16(menuItem, "ProgressY"));
                            output.Write(ParseUInt16(menuItem, "ProgressWidth"));
                            output.Write(ParseUInt16(menuItem, "ProgressHeight"));
                            output.Write(ParseByte(menuItem, "FunctionID"));
                            output.Write(ParseByte(menuItem, "ControlType"));
                            output.Write(ParseByte(menuItem, "ControlStatus"));
                            output.Write(ParseByte(menuItem, "WriteComObj"));
                            output.Write(ParseByte(menuItem, "ReadComObj"));
                            output.Write(ParseByte(menuItem, "ValueUpdate"));
                            output.Write(ParseInt32(menuItem, "FunctionParam"));
                            output.Write(ParseByte(menuItem, "AccessLevel", 1));
                            output.Write(ParseByte(menuItem, "ChannelID"));
                            // A missing ChannelID reads as 255, which is also the value that turns
                            // on the scene list further down.
                            curChannel = ParseByte(menuItem, "ChannelID");
                            // Stored as 1 or 0; a missing or invalid value gives 0.
                            output.Write(Convert.ToByte(ParseBoolean(menuItem, "BitmapBaseOffset", false)));
                            output.Write((byte)0);

                            //32 always at the end
                            byte size = 32;

                            //Control Outer element
                            switch ((ControlType)int.Parse(menuItem.Attributes["ControlType"].Value))
                            {
                                // ControlType must be numeric, since int.Parse throws on a missing
                                // or non-numeric value. A list control takes the next offset and
                                // eight icon IDs, 18 tail bytes; PictureTextList takes Count and a
                                // pad byte; other types add nothing here.
                                case ControlType.ListControl:

                                    output.Write(offset);
                                    offset++;
                                    output.Write(ParseUInt16(menuItem, "ItemIconId1"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId2"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId3"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId4"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId5"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId6"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId7"));
                                    output.Write(ParseUInt16(menuItem, "ItemIconId8"));

                                    size -= 18;

                                    break;
                                case ControlType.PictureTextList:
                                    output.Write(ParseByte(menuItem, "Count"));
                                    output.Write((byte)0);

                                    size -= 2;

                                    break;
                            }

                            switch ((FunctionIDs)ParseInt(menuItem, "FunctionID"))
                            {
                                // A missing or non-numeric FunctionID parses to int.MaxValue and
                                // matches no case, so only RCP parameters and padding fill the
                                // tail.
                                case FunctionIDs.SaveSzenario:
                                case FunctionIDs.WriteSzenarioToBus:
                                    // Only items whose ChannelID is 255, or missing, write a scene
                                    // list; unless ControlType is 6, 18 bytes of 0xFF come first.
                                    if (ParseByte(menuItem, "ChannelID") >= 255)
                                    {
                                        if (int.Parse(menuItem.Attributes["ControlType"].Value) != 6)
                                        {
                                            // no image button here!
                                            output.Write((long)-1);
                                            output.Write((long)-1);
                                            output.Write((short)-1);
                                            size -= 18;
                                        }

                                        // szenes
                                        for (int i = 0; i < this._MaxEntriesForSzene; i++)
                                        {
                                            // Reads SzeneID0, SzeneID1 … up to the first missing
                                            // index. Under Current each ID uses one tail byte;
                                            // under Ralvinex the rest of the list is padded with
                                            // 255 and the full 16 bytes are subtracted once
                                            // afterwards. Example, Current with three IDs and
                                            // ControlType not 6: 18 + 3 = 21 bytes, leaving 11.
                                            string name = "SzeneID" + i;
                                            if (menuItem.Attributes.GetNamedItem(name) != null)
                                            {
                                                output.Write(ParseByte(menuItem, name));
                                                if (this.Version != Version.Ralvinex)
                                                {
                                                    size--;
                                                }
                                            }
                                            else
                                            {
                                                if (this.Version == Version.Ralvinex)
                                                {
                                                    // fill with 0xFF to make the size fixed for this version
                                                    for (int j = i; j < this._MaxEntriesForSzene; j++)
                                                    {
                                                        output.Write((byte)255);
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        if (this.Version == Version.Ralvinex)
                                        {
                                            size -= _MaxEntriesForSzene;
                                        }
                                    }

                                    break;
                                // Dimmers share one RAM offset per channel. Example with no list
                                // control earlier: the first dimmer on channel 3 takes offset 0
                                // and moves the counter to 2, a second channel-3 dimmer reuses 0,
                                // and a dimmer on channel 5 takes 2.
                                case FunctionIDs.ControllDimmer:
                                    UInt16 tempOffset;

                                    //Fixup for static boxes
                                    if (boxes.TryGetValue(curChannel, out tempOffset))
                                    {
                                        output.Write(tempOffset);
                                    }
                                    else
                                    {
                                        output.Write(offset);
                                        boxes.Add(curChannel, offset);
                                        tempOffset = offset;
                                        offset += 2;
                                    }
                                    // Both ReadComObj and ReadSwitch are positions in
                                    // CommunicationObjects.xml; each must be present, fit in a
                                    // byte and exist in mCommunicationObjects, or the parse or the
                                    // indexer throws.
                                    mCommunicationObjects[byte.Parse(menuItem.Attributes["ReadComObj"].Value)].RamData = tempOffset;
                                    mCommunicationObjects[byte.Parse(menuItem.Attributes["ReadSwitch"].Value)].RamData = tempOffset;


                                    output.Write(ParseByte(menuItem, "WriteSwitch"));
                                    output.Write(ParseByte(menuItem, "ReadSwitch"));
                                    // OnSwitchUseLastValue defaults to true and is stored as 255;
                                    // false is stored as 0.
                                    output.Write(ParseBoolean(menuItem, "OnSwitchUseLastValue", true) == false ? (byte)0 : (byte)255);
                                    output.Write(ParseByte(menuItem, "ConstantSwitchValue"));
                                    size -= 6;
                                    break;
                                // Three floats (Min, Max, Intervall; 0 when missing), the decimals
                                // byte and a pad, 14 bytes; ParseFloat reads them with the current
                                // culture's separators. SetComfortExtension below uses the same
                                // layout.
                                case FunctionIDs.ControlHeater:
                                    output.Write(ParseFloat(menuItem, "MinValue", 0));
                                    output.Write(ParseFloat(menuItem, "MaxValue", 0));
                                    output.Write(ParseFloat(menuItem, "Intervall", 0));
                                    output.Write(ParseByte(menuItem, "Nachkomma"));
                                    output.Write((byte)0);
                                    size -= 14;
                                    break;

                                case FunctionIDs.SetComfortExtension:
                                    output.Write(ParseFloat(menuItem, "MinValue", 0));
                                    output.Write(ParseFloat(menuItem, "MaxValue", 0));
                                    output.Write(ParseFloat(menuItem, "Intervall", 0));
                                    output.Write(ParseByte(menuItem, "Nachkomma"));
                                    output.Write((byte)0);
                                    size -= 14;
                                    break;

                                // Two bytes and a ushort, 4 tail bytes; NumberOfIconsInIconList is
                                // 0xFFFF when missing.
                                case FunctionIDs.Weather:
                                    output.Write(ParseByte(menuItem, "Day"));
                                    output.Write(ParseByte(menuItem, "TimeOfDay"));
                                    output.Write(ParseUInt16(menuItem, "NumberOfIconsInIconList"));
                                    size -= 4;
                                    break;

                            }

                            //writing additional rc parameters
                            size -= WriteRCParameters(menuItem, output);

                            // size is a byte, so using more than 32 tail bytes wraps it above 32,
                            // and this check turns that into an exception. Example: a list control
                            // (18), a dimmer (6) and 10 bytes of RCP parameters leave 32 − 34,
                            // which wraps to 254.
                            if (size > 32)
                            {
                                throw new ApplicationException("Rest<0! Internal IconConverter Error");
                            }
                            //fill with 255 or 0
                            if (ParseInt(menuItem, "FunctionID") == 3)
                            {
                                // Items with FunctionID 3 pad their tail with 0; all others pad
                                // with 255.
                                for (int i = 0; i < size; i++)
                                {
                                    output.Write((byte)0);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < size; i++)
                                {
                                    output.Write((byte)255);
                                }
                            }
                        }
                    }
                }

                BinFilePacker.Add(BinFileType.Menu, fs);
            }
        }

        /// <summary>
        /// The overloads without a default use the type's all-ones value, 0xFFFF here and 255 for
        /// ParseByte; ParseInt32, ParseInt and ParseFloat use the type's MaxValue, and ParseBoolean
        /// uses false.
        /// </summary>
        private static ushort ParseUInt16(XmlNode menuItem, string attr)
        {
            return ParseUInt16(menuItem, attr, 0xFFFF);
        }

        /// <summary>
        /// Returns def when the attribute is absent or fails TryParse; TryParse sets result to 0 on
        /// failure, which is why def is assigned again.
        /// </summary>
        private static ushort ParseUInt16(XmlNode menuItem, string attr, ushort def)
        {
            ushort result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!UInt16.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        private static byte ParseByte(XmlNode menuItem, string attr)
        {
            return ParseByte(menuItem, attr, 255);
        }

        /// <summary>
        /// Values above 255 or below 0 fail TryParse and fall back to def, so "300" gives 255
        /// through the one-argument overload.
        /// </summary>
        private static byte ParseByte(XmlNode menuItem, string attr, byte def)
        {
            byte result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!Byte.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        private static Boolean ParseBoolean(XmlNode menuItem, string attr)
        {
            return ParseBoolean(menuItem, attr, false);
        }

        private static Boolean ParseBoolean(XmlNode menuItem, string attr, Boolean def)
        {
            Boolean result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!Boolean.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        private static int ParseInt32(XmlNode menuItem, string attr)
        {
            return ParseInt32(menuItem, attr, int.MaxValue);
        }

        /// <summary>
        /// int.TryParse uses the current culture and the default integer style here, unlike the
        /// invariant-culture Write helpers below.
        /// </summary>
        private static int ParseInt32(XmlNode menuItem, string attr, int def)
        {
            int result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!int.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        private static int ParseInt(XmlNode menuItem, string attr)
        {
            return ParseInt(menuItem, attr, Int32.MaxValue);
        }

        private static int ParseInt(XmlNode menuItem, string attr, int def)
        {
            int result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!Int32.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        private static float ParseFloat(XmlNode menuItem, string attr)
        {
            return ParseFloat(menuItem, attr, float.MaxValue);
        }

        /// <summary>
        /// float.TryParse reads the value with the current culture's decimal and group separators.
        /// </summary>
        private static float ParseFloat(XmlNode menuItem, string attr, float def)
        {
            float result = def;
            XmlNode xN = null;
            if ((xN = menuItem.Attributes.GetNamedItem(attr)) != null)
            {
                if (!float.TryParse(xN.Value, out result))
                {
                    result = def;
                }
            }
            return result;
        }

        // returns the number of bytes written
        private static byte WriteRCParameters(XmlNode menuItem, BinaryWriter writer)
        {
            // Writes attributes RCP0, RCP1 … in index order and stops at the first missing index,
            // so a gap hides all later parameters. Example: "5|2|300|h" passes length 2, value
            // "300" and base type h to WriteRCParamterToBin; the leading value is ignored. The
            // total is returned as a byte and the caller subtracts it from the 32-byte tail.
            byte writtenBytes = 0;

            for (int i = 0; i < 255; ++i)
            {
                string strValue = String.Empty;
                XmlNode xN = null;
                if ((xN = menuItem.Attributes.GetNamedItem(String.Format("RCP{0}", i))) != null)
                {
                    uint length;
                    uint baseType;

                    // parse '|' seperated xml attribute string format "Computervalue|Length|StringValue|FormatHint"
                    if (TryFindParameterInfo(xN.Value, out length, out strValue, out baseType))
                    {
                        writtenBytes += WriteRCParamterToBin(writer, length, strValue, baseType);
                    }
                    else
                    {
                        // Fewer than three '|' parts make TryFindParameterInfo return false, and
                        // this exception ends the whole menu file.
                        throw new FormatException("Invalid format of RCPn attributes");
                    }
                }
                else
                {
                    break;
                }
            }
            return writtenBytes;
        }

        // returns the number of bytes written
        private static byte WriteValueToBin(BinaryWriter writer, String strValue, MainDataType mainType)
        {
            // Maps a MainDataType to a byte length and a numeric base type for
            // WriteRCParamterToBin, which casts that number to ParameterBaseType; time, date,
            // string, byte-array and unset types are refused with an exception.
            try
            {
                byte writtenBytes = 0;

                switch (mainType)
                {
                    case MainDataType.dataType_1_bit:
                    case MainDataType.dataType_1_bit_controlled:
                    case MainDataType.dataType_3_bit_controlled:
                    case MainDataType.dataType_Character:
                    case MainDataType.dataType_8_bit_unsigned:
                        return WriteRCParamterToBin(writer, 1, strValue, 1u);

                    case MainDataType.dataType_2_byte_float:
                        return WriteRCParamterToBin(writer, 2, strValue, 6u);

                    case MainDataType.dataType_2_byte_signed:
                        return WriteRCParamterToBin(writer, 2, strValue, 2u);
                    case MainDataType.dataType_2_byte_unsigned:
                        return WriteRCParamterToBin(writer, 2, strValue, 1u);

                    case MainDataType.dataType_4_byte_float:
                        return WriteRCParamterToBin(writer, 4, strValue, 7u);

                    case MainDataType.dataType_4_byte_signed:
                        return WriteRCParamterToBin(writer, 4, strValue, 2u);
                    case MainDataType.dataType_4_byte_unsigned:
                        return WriteRCParamterToBin(writer, 4, strValue, 1u);

                    case MainDataType.dataType_8_bit_signed:
                        return WriteRCParamterToBin(writer, 1, strValue, 2u);

                    case MainDataType.dataType_not_set:
                    case MainDataType.dataType_Time:
                    case MainDataType.dataType_Date:
                    case MainDataType.dataType_Character_string:
                    case MainDataType.dataType_Byte_array:
                        throw new ApplicationException("Datatype: " + mainType.ToString() + " not supported");


                    default:
                        throw new ApplicationException("Unknown Datatype: " + mainType);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // returns the number of bytes written
        private static byte WriteComObjectValueToBin(BinaryWriter writer, string strValue, ConversionType conversionType)
        {
            // Returns the bytes actually written, which callers subtract from a 4-byte slot. Types
            // without a case body (2- and 3-bit controlled, time, date, byte array, not set) write
            // nothing and return 0, so the caller pads the whole slot. Character_string always
            // writes at least 14 bytes.
            byte writtenBytes = 0;

            switch (conversionType)
            {
                case ConversionType.dataType_not_set:
                    break;
                case ConversionType.dataType_1_bit:
                    writtenBytes += WriteBoolean(writer, 1u, strValue);
                    break;
                case ConversionType.dataType_2_bit_controlled:
                    break;
                case ConversionType.dataType_3_bit_controlled:
                    break;
                case ConversionType.dataType_8_bit_percentage:
                    writtenBytes += WritePercentageBase255(writer, 1u, strValue);
                    break;
                case ConversionType.dataType_8_bit_unsigned:
                    writtenBytes += WriteNumericUnsigned(writer, 1u, strValue);
                    break;
                case ConversionType.dataType_8_bit_signed:
                    writtenBytes += WriteNumericSigned(writer, 1u, strValue);
                    break;
                case ConversionType.dataType_2_byte_unsigned:
                    writtenBytes += WriteNumericUnsigned(writer, 2u, strValue);
                    break;
                case ConversionType.dataType_2_byte_signed:
                    writtenBytes += WriteNumericSigned(writer, 2u, strValue);
                    break;
                case ConversionType.dataType_2_byte_float:
                    writtenBytes += Write2ByteFloat(writer, 2u, strValue);
                    break;
                case ConversionType.dataType_4_byte_unsigned:
                    writtenBytes += WriteNumericUnsigned(writer, 4u, strValue);
                    break;
                case ConversionType.dataType_4_byte_signed:
                    writtenBytes += WriteNumericSigned(writer, 4u, strValue);
                    break;
                case ConversionType.dataType_4_byte_float:
                    writtenBytes += Write4ByteFloat(writer, 4u, strValue);
                    break;
                case ConversionType.dataType_Time:
                    break;

                case ConversionType.dataType_Date:
                    break;

                case ConversionType.dataType_Character:
                    writtenBytes += WriteString(writer, 1u, strValue);
                    break;
                case ConversionType.dataType_Character_string:
                    writtenBytes += WriteString(writer, 14u, strValue);
                    break;
                case ConversionType.dataType_Byte_array:
                    break;
            }

            return writtenBytes;
        }

        private static byte WriteRCParamterToBin(BinaryWriter writer, uint length, string strValue, uint baseType)
        {
            // With a format hint the value is dispatched by ParameterBaseType to the
            // invariant-culture helpers; in the BTNone branch the sign is guessed from a leading
            // '-' and the width from length. Example there: "-5" with length 2 writes short −5 as
            // 0xFB 0xFF, "200" with length 1 writes byte 200, and length 3 throws
            // ArgumentException.
            byte writtenBytes = 0;
            ParameterBaseType parameterBaseType = (ParameterBaseType)baseType;
            bool negativSign = false;

            if ((parameterBaseType != ParameterBaseType.BTNone))
            {
                // if there is a 'FormatHint' attribute in the xml (by default this should be set for all parameters)
                // then use these hints to interpret the strValue
                negativSign = parameterBaseType == ParameterBaseType.BTSigned;

                switch (parameterBaseType)
                {
                    case ParameterBaseType.BTUnsigned:
                        // exactly the same behaviour as in the else branch - but with hints
                        writtenBytes += WriteNumericUnsigned(writer, length, strValue);
                        break;
                    case ParameterBaseType.BTSigned:
                        // exactly the same behaviour as in the else branch - but with hints
                        writtenBytes += WriteNumericSigned(writer, length, strValue);
                        break;
                    case ParameterBaseType.BTString:
                        writtenBytes += WriteString(writer, length, strValue);
                        break;
                    case ParameterBaseType.BTEnum:
                        writtenBytes += WriteNumericUnsigned(writer, length, strValue);
                        break;
                    case ParameterBaseType.BTLongEnum:
                        writtenBytes += WriteNumericUnsigned(writer, length, strValue);
                        break;
                    case ParameterBaseType.BT2ByteFloat:
                        writtenBytes += Write2ByteFloat(writer, length, strValue);
                        break;
                    case ParameterBaseType.BT4ByteFloat:
                        writtenBytes += Write4ByteFloat(writer, length, strValue);
                        break;
                    case ParameterBaseType.BTNone:
                    default:
                        throw new ArgumentException("Unknown parameter base type detected");
                }
            }
            else
            {
                // if there is no 'FormatHint' attribute in the xml (by default this should be avoided)
                // then use the old code that depends on casting exceptions to get all information ...

                negativSign = strValue.Trim().StartsWith("-");

                // This branch parses with the current culture and lets OverflowException pass
                // unchanged, e.g. "300" with length 1.
                try
                {
                    switch (length)
                    {
                        case 1:
                            if (negativSign)
                            {
                                writer.Write(sbyte.Parse(strValue));
                                writtenBytes++;
                            }
                            else
                            {
                                writer.Write(byte.Parse(strValue));
                                writtenBytes++;
                            }
                            break;
                        case 2:
                            if (negativSign)
                            {
                                writer.Write(short.Parse(strValue));
                                writtenBytes += 2;
                            }
                            else
                            {
                                writer.Write(ushort.Parse(strValue));
                                writtenBytes += 2;
                            }
                            break;
                        case 4:
                            if (negativSign)
                            {
                                writer.Write(int.Parse(strValue));
                                writtenBytes += 4;
                            }
                            else
                            {
                                writer.Write(uint.Parse(strValue));
                                writtenBytes += 4;
                            }
                            break;
                        default:
                            // Lengths above 4 are taken as text, zero-padded up to length; length
                            // 3 (and 0) is rejected.
                            if (length > 4)
                            {
                                writtenBytes += WriteString(writer, length, strValue);
                            }
                            else
                            {
                                throw new ArgumentException("Unknown length value detected");
                            }
                            break;
                    }
                }
                catch (OverflowException)
                {
                    throw; 
                }
            }

            return writtenBytes;
        }

        #region helpers

        /// <summary>
        /// Writes little-endian through BinaryWriter with invariant-culture parsing. Every error,
        /// overflow and unsupported length included, is rethrown as ArgumentException with the
        /// parse message. The 4-byte case uses NumberStyles.Any, so it also accepts forms such as
        /// "1,000" that the 1- and 2-byte cases reject.
        /// </summary>
        private static byte WriteNumericUnsigned(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                switch (length)
                {
                    case 1:
                        writer.Write(byte.Parse(strValue, CultureInfo.InvariantCulture));
                        writtenBytes++;
                        break;
                    case 2:
                        writer.Write(ushort.Parse(strValue, CultureInfo.InvariantCulture));
                        writtenBytes += 2;
                        break;
                    case 4:
                        writer.Write(uint.Parse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture));
                        writtenBytes += 4;
                        break;
                    default:
                        throw new ArgumentException("parameter length exceeds max length og 4 bytes");
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value to an unsigned integer");
            }
            return writtenBytes;
        }

        /// <summary>
        /// Same scheme as WriteNumericUnsigned with signed types; "-129" with length 1 overflows
        /// sbyte and surfaces as ArgumentException.
        /// </summary>
        private static byte WriteNumericSigned(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                switch (length)
                {
                    case 1:
                        writer.Write(sbyte.Parse(strValue, CultureInfo.InvariantCulture));
                        writtenBytes++;
                        break;
                    case 2:
                        writer.Write(short.Parse(strValue, CultureInfo.InvariantCulture));
                        writtenBytes += 2;
                        break;
                    case 4:
                        writer.Write(int.Parse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture));
                        writtenBytes += 4;
                        break;
                    default:
                        throw new ArgumentException("parameter length exceeds max length og 4 bytes");
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value to a signed integer");
            }
            return writtenBytes;
        }

        /// <summary>
        /// Encodes through Convert2OctetFloatToByteArray and writes the low byte, result[1], first,
        /// then pads zeros up to length. Example: 21.5 encodes to 0x0C33 and is written as 0x33,
        /// 0x0C. Out-of-range values surface as ArgumentException from the catch.
        /// </summary>
        private static byte Write2ByteFloat(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                float tempFloat = float.Parse(strValue, CultureInfo.InvariantCulture);
                byte[] convertedFloat = Convert2OctetFloatToByteArray(tempFloat);
                if (convertedFloat != null && convertedFloat.Length == 2)
                {
                    writer.Write(convertedFloat[1]);
                    writtenBytes++;
                    writer.Write(convertedFloat[0]);
                    writtenBytes++;
                }

                while (writtenBytes < length)
                {
                    writer.Write((byte)0);
                    writtenBytes++;
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value of to a 2 byte float");
            }
            return writtenBytes;
        }

        /// <summary>
        /// Writes an IEEE single-precision value, 4 bytes little-endian, and pads zeros up to
        /// length; a length below 4 still writes 4 bytes and returns 4.
        /// </summary>
        private static byte Write4ByteFloat(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                float value = float.Parse(strValue, CultureInfo.InvariantCulture);
                writer.Write(value);
                writtenBytes += 4;

                while (writtenBytes < length)
                {
                    writer.Write((byte)0);
                    writtenBytes++;
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value to a 4 byte float");
            }
            return writtenBytes;
        }

        /// <summary>
        /// Converts a 0–100 percentage to 0–255 with To255, then pads zeros up to length. Example:
        /// "50" gives 50 / 100 × 255 = 127.5, truncated to 127; "100" gives 255.
        /// </summary>
        private static byte WritePercentageBase255(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                //base 100(%)
                byte base100 = byte.Parse(strValue, CultureInfo.InvariantCulture);
                //base 255
                writer.Write(To255(base100));
                writtenBytes++;

                while (writtenBytes < length)
                {
                    writer.Write((byte)0);
                    writtenBytes++;
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value of to unsigned byte");
            }
            return writtenBytes;
        }

        /// <summary>
        /// After trimming, accepts "true" or "false" in any case (stored as 1 or 0) or "0" or "1"
        /// as given. Any other text writes nothing in the branches and is then zero-padded, so
        /// "yes" with length 1 becomes a single 0 byte rather than an error.
        /// </summary>
        private static byte WriteBoolean(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            try
            {
                strValue = strValue.Trim();
                if (string.Compare(strValue, "true", true) == 0 || string.Compare(strValue, "false", true) == 0)
                {
                    bool boolean = bool.Parse(strValue);
                    writer.Write(boolean ? (byte)1 : (byte)0);
                    writtenBytes++;
                }
                else if (string.Compare(strValue, "0", true) == 0 || string.Compare(strValue, "1", true) == 0)
                {
                    byte boolByte = byte.Parse(strValue, System.Globalization.CultureInfo.InvariantCulture);
                    writer.Write(boolByte);
                    writtenBytes++;
                }

                while (writtenBytes < length)
                {
                    writer.Write((byte)0);
                    writtenBytes++;
                }
            }
            catch (Exception)
            {
                throw new ArgumentException("unable to parse value of to unsigned byte");
            }
            return writtenBytes;
        }

        /// <summary>
        /// Writes the ISO-8859-1 bytes and zero-pads up to length. A longer string is written
        /// whole, not cut, and the returned count is its true length; Convert.ToByte throws
        /// OverflowException above 255 bytes. Example: "Hi" with length 4 writes 2 text bytes and 2
        /// zeros and returns 4.
        /// </summary>
        private static byte WriteString(BinaryWriter writer, uint length, string strValue)
        {
            byte writtenBytes = 0;
            Encoding ISO_8859_1 = Encoding.GetEncoding("iso-8859-1");

            var bytes = ISO_8859_1.GetBytes(strValue);
            writer.Write(bytes);
            writtenBytes += Convert.ToByte(bytes.Length);

            // fill up missing bytes with '\0'
            if (length > bytes.Length)
            {
                for (int i = bytes.Length; i < length; ++i)
                {
                    writer.Write((byte)0);
                    writtenBytes++;
                }
            }
            return writtenBytes;
        }

        /// <summary>
        /// The division is done in double and the byte cast truncates the product toward zero.
        /// </summary>
        private static byte To255(byte base100)
        {
            return (byte)((base100 / 100.0) * 255);
        }
        #endregion helpers

        /// <summary>
        /// Splits "Computervalue|Length|StringValue|FormatHint". At least three parts are needed;
        /// the first is ignored, and Length and the optional hint must be unsigned integers or
        /// uint.Parse throws instead of returning false. Without a hint basetype stays 0. Example:
        /// "x|2|300|5" gives length 2, value "300" and basetype 5.
        /// </summary>
        private static bool TryFindParameterInfo(String attrValue, out uint length, out String strValue, out uint basetype)
        {
            length = 0;
            strValue = String.Empty;
            basetype = 0;

            //format "Computervalue|Length|StringValue|FormatHint"
            var strings = attrValue.Split('|');

            if (strings.Length > 2)
            {
                // ignore the computer value .. invariant sign notation only!
                length = uint.Parse(strings[1]);
                strValue = strings[2];

                if (strings.Length > 3)
                {
                    basetype = uint.Parse(strings[3]);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Succeeds only for a numeric string that is a defined MainDataType value; member names
        /// fail because int.TryParse rejects them, and undefined numbers return false with
        /// dataType_not_set.
        /// </summary>
        private static bool TryParseToMainDataType(string strValue, out MainDataType mdt)
        {
            mdt = MainDataType.dataType_not_set;
            int intValue;
            if (int.TryParse(strValue, out intValue))
            {
                if (Enum.IsDefined(typeof(MainDataType), intValue))
                {
                    mdt = (MainDataType)Enum.Parse(typeof(MainDataType), strValue);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Encodes a value in steps of 0.01 as a 16-bit float: sign in bit 15, a 4-bit exponent in
        /// bits 14–11 and an 11-bit two's-complement mantissa, value = 0.01 × mantissa ×
        /// 2^exponent. The value is scaled by 100 and halved until it fits the mantissa, each
        /// halving raising the exponent. Example: 21.5 → 2150 → 1075 with exponent 1, giving
        /// 0x0C33.
        /// </summary>
        public static byte[] Convert2OctetFloatToByteArray(float value)
        {
            byte sign;
            byte exponent;
            UInt16 mantissa;

            UInt16 min_mantissa;
            UInt16 max_mantissa;

            float work = value;

            if (!(work >= -671088.64 && work <= 670760.96))
            {
                throw new ArgumentException("Value must be >= -671088.64 and <= 670760.96. But is: " + work);
            }

            if (work >= 0)
            {
                sign = 0x00;
                max_mantissa = 0x7FF;
            }
            else
            {
                // Negative values are worked on as magnitudes and negated at the end; the limit of
                // 0x800 allows a magnitude of 2048, which negates to a zero mantissa with the sign
                // bit set. Example: −1 → 100 → mantissa 0x79C after negation, result 0x879C.
                work = -work;
                sign = 0x01;
                max_mantissa = 0x800;
            }

            work *= 100;

            exponent = 0;

            while (work > max_mantissa)
            {
                work /= 2;
                exponent++;
            }

            // Example: 670760.96 scales to 67076096 and needs 15 halvings to reach 2047, the
            // largest exponent the 4-bit field holds.
            if (exponent > 0xF)
            {
                throw new ArgumentException("Exponent > 15");
            }

            // The cast truncates, so fraction bits left after halving are dropped, not rounded.
            mantissa = (UInt16)work;
            if (sign == 0x01)
                mantissa = (UInt16)(~mantissa + 0x01);
            mantissa &= 0x7FF;

            byte[] result = new byte[2];
            result[0] = (byte)((sign << 7) | (exponent << 3) | (mantissa >> 0x08));
            result[1] = (byte)(mantissa & 0xFF);

            return result;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (BinaryReader reader = new BinaryReader(File.Open("calibri12.bin", FileMode.Open)))
            using (BinaryWriter writer = new BinaryWriter(File.Open("calibri.bin", FileMode.Create)))
            {
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: button1 ("Generate Bin") runs button1_Click and button2 ("ConvertFont")
        /// runs button2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(207, 143);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(402, 172);
            this.button1.TabIndex = 1;
            this.button1.Text = "Generate Bin";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(246, 31);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(161, 76);
            this.button2.TabIndex = 2;
            this.button2.Text = "ConvertFont";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 426);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
