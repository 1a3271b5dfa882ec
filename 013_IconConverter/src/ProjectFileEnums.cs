/*
 * Defines the numeric codes behind functions, data types, control kinds, devices, binary file
 * sections, heater modes and object flags. Members with no written value count up by one from the
 * member before, so inserting or reordering a member shifts every later value. DeviceType and
 * ComObjectFlags are bit flags meant to be combined. Enums given a byte, ushort, int or uint base
 * fix the storage size and range of their values.
 */
using System;
using System.Xml.Serialization;
namespace IconConverter
{
    /// <summary>
    /// Nothing is 0 and each later member is one more than the one before, so SwitchLayer is 1 and
    /// CurrentTargetTemperature is 52.
    /// </summary>
    public enum FunctionIDs
    {
        Nothing = 0,
        SwitchLayer,
        LastLayer,
        ControllDimmer,
        SwitchLight,
        Clock,
        Temperature,
        Brightness,
        WriteSzenarioToBus,
        SaveSzenario,
        OpenShutterOrLamelle,
        StopShutterAndLamelle,
        CloseShutterOrLamelle,
        AllOff,
        Weather,
        AllOn,
        ControllShutter,
        ControllLamelle,
        LinkWirelessChannel,
        UnlinkWirelessChannel,
        ResetWirelessChannel,
        ControlHeater,
        SwitchHeaterMode,
        SwitchJalousieTimingMode,
        SwitchSzenarioLightTimingMode,
        HeaterStatus,
        ComObjDependentStatus,
        AlarmValue,
        AlarmAcknowledge,
        DisplayAlarmSymbol,
        SwitchToAlarmDetail,
        AlarmTimestampFunction,
        SendFixedValue,
        SendVariableValue,
        ForcibleControl1x2Bit,
        ForcibleControl2x1Bit,
        MessageValue,
        DisplayAlarmText,
        SetComfortExtension,
        ControllLumi,
        ActivatePutzMode,
        StatusShutterPosition,
        PositionShutterOrLamelle,
        SwitchToMessageDetail,
        NextLayer,
        PreviousLayer,
        SwitchLuefterMode,
        ShowDate,
        GotoHeatingModeDetail,
        SwitchLanguage,
        AudioControl,
        AudioControlVolume,
        CurrentTargetTemperature
    }
    /// <summary>
    /// Custom types
    /// </summary>
    public enum ConversionType
    {
        /// <summary>
        /// With no written values this runs from 0 to 17. Names match MainDataType but numbers
        /// differ: dataType_4_byte_unsigned is 10 here and 12 there. Convert between the two by
        /// name, not by casting the number.
        /// </summary>
        dataType_not_set,
        dataType_1_bit,
        dataType_2_bit_controlled,
        dataType_3_bit_controlled,
        dataType_8_bit_percentage,
        dataType_8_bit_unsigned,
        dataType_8_bit_signed,
        dataType_2_byte_unsigned,
        dataType_2_byte_signed,
        dataType_2_byte_float,
        dataType_4_byte_unsigned,
        dataType_4_byte_signed,
        dataType_4_byte_float,
        dataType_Time,
        dataType_Date,
        dataType_Character,
        dataType_Character_string,
        dataType_Byte_array
    }

    public enum ControlType
    {
        /// <summary>
        /// Numbering starts at 1, so VerticalSliderButton is 11 and the default value 0 has no
        /// named member.
        /// </summary>
        Button = 0x1,
        ProgressButton,
        StaticText,
        DynamicText,
        ProgressButton2,
        ListControl,
        NumberControl,
        PictureTextList,
        ButtonWithStatus,
        VerticalProgressButton,
        VerticalSliderButton
    }


    /// <summary>
    /// The possible wireless device types
    /// </summary>
    public enum WirelessFunctions
    {
        /// <summary>
        /// No member is 0, so a default or zeroed WirelessFunctions value has no name.
        /// </summary>
        ComObj = 0x01,
        Szene = 0x02
    }

    /// <summary>
    /// The possible device types
    /// </summary>
    [FlagsAttribute]
    public enum DeviceType : ushort
    {
        /// <summary>
        /// Each device value is a single bit, so values combine with OR, e.g. FenvarexBasic |
        /// SiemensBasic is 0x0009. All sets all 16 bits of the ushort and contains every flag.
        /// Unknown, 0, is the empty set.
        /// </summary>
        Unknown = 0,
        FenvarexBasic = 0x0001,
        FenvarexComfort = 0x0002,
        FenvarexRF = 0x0004,
        SiemensBasic = 0x00008,
        SiemensComfort = 0x0010,
        SiemensRF = 0x0020,
        All = 0xFFFF
    };

    public enum DeviceFamily : byte
    {
        Unknown = 0,
        RoomControllerBasic
    };

    public enum Version
    {
        Ralvinex = 0,
        Current = 1
    };

    public enum TimeSwitchModes
    {
        /// <summary>
        /// HeaterTimeSwitch is 2 and the rest follow by one: HeaterTimeSwitchAbsent 3,
        /// SzeneLightTimeSwitch 4, up to ChannelTimeSwitch at 8. Values 0 and 1 have no name.
        /// </summary>
        HeaterTimeSwitch = 2, HeaterTimeSwitchAbsent,
        SzeneLightTimeSwitch, SzeneLightTimeSwitchAbesent,
        ShutterTimeSwitch, ShutterTimeSwitchAbsent, ChannelTimeSwitch
    }

    public enum BinFileType : byte
    {
        /// <summary>
        /// The byte base keeps every value in one byte. Named codes run from 0x00 to 0x0C.
        /// </summary>
        Unknown = 0x00,
        Menu = 0x01,
        Font1 = 0x02,
        Font2 = 0x03,
        Font3 = 0x04,
        Text = 0x05,
        ComObjects = 0x06,
        Szenarios = 0x07,
        GlobalData = 0x08,
        Channel = 0x09,
        Timmings = 0x0A,
        Alarms = 0x0B,
        Bitmaps = 0x0C
    };

    public enum BinFileVersion : byte
    {
        Unknown = 0x00,
        First = 0x01
    }

    public enum HeaterModes
    {
        Automatic = 0,
        Komfort,
        PreKomfort,
        Energiespar,
        Schutzbetrieb
    }


    [FlagsAttribute]
    public enum ComObjectFlags : int
    {
        /// <summary>
        /// Default is 0 and means no flag is set. The other members are single bits, so IsEmulated
        /// | IsUpdateNeeded is 3. Test a flag with a bitwise AND or HasFlag, not equality.
        /// </summary>
        Default = 0x00000000,
        IsEmulated = 0x00000001,
        IsUpdateNeeded = 0x00000002,
        IsSwitchReadComObj = 0x00000004
    };

    /// <summary>
    /// EIS numbers
    /// </summary>
    public enum MainDataType : int
    {
        /// <summary>
        /// Values are fixed: dataType_not_set is -1, the others run from 1 to 16, and
        /// dataType_Byte_array is 0x457 (1111). The range is therefore not contiguous, and 0 has no
        /// name.
        /// </summary>
        dataType_not_set = -1,
        dataType_1_bit = 1,             // 1 Bit
        dataType_1_bit_controlled = 2,      // 1 Bit controlled
        dataType_3_bit_controlled = 3,
        dataType_Character = 4,
        dataType_8_bit_unsigned = 5,
        dataType_8_bit_signed = 6,
        dataType_2_byte_unsigned = 7,
        dataType_2_byte_signed = 8,
        dataType_2_byte_float = 9,
        dataType_Time = 10,
        dataType_Date = 11,
        dataType_4_byte_unsigned = 12,
        dataType_4_byte_signed = 13,
        dataType_4_byte_float = 14,
        dataType_Entrance_access = 15,
        dataType_Character_string = 16,
        dataType_Byte_array = 0x457,
    }

    /// <summary>
    /// No access modifier, so this type is internal to its assembly. Members run from BTNone at 0
    /// to BT4ByteFloat at 7.
    /// </summary>
    enum ParameterBaseType : uint
    {
        BTNone,
        BTUnsigned,
        BTSigned,
        BTString,
        BTEnum,
        BTLongEnum,
        BT2ByteFloat,
        BT4ByteFloat
    }
    /// <summary>
    /// Holds the same names and byte values as BinFileVersion, but it is a separate type, so moving
    /// a value between the two needs an explicit cast.
    /// </summary>
    public enum FirmwareFileVersion : byte
    {
        Unknown = 0x00,
        First = 0x01
    }
}
