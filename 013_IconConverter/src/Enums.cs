/*
 * Declares the option sets for access and alarm settings as enums with explicit hexadecimal
 * values, so each member maps to a fixed numeric code. Values start at 0x00 and run without gaps
 * in every enum except AccessLevel.
 */
using System.Windows;
using System.Windows.Controls;

namespace IconConverter
{
   /// <summary>
   /// No member has the value 0, so default(AccessLevel) matches neither named level.
   /// </summary>
   public enum AccessLevel
   {
      User  = 0x01,
      Admin = 0x02,
   }

   public enum AlarmBehaviour
   {
      OhneAlarmton               = 0x00,
      AlarmtonEinmalig           = 0x01,
      AlarmtonDauerhaftWiederholt= 0x02,
   }

   public enum AlarmLEDAlarmModes
   {
      Aus            = 0x00,
      DauerhaftRot   = 0x01,
      BlinkendRot    = 0x02,
   }

   public enum AlarmLEDMessageModes
   {
      Aus            = 0x00,
      DauerhaftGelb  = 0x01,
      BlinkendGelb   = 0x02,
   }
   
   public enum AlarmSendOnModes
   {
      Quittierung                = 0x00,
      BeiAlarmausloesung         = 0x01,
      BeiAlarmausloesungMitAlarmtext= 0x02,
   }

   public enum AlarmTriggerWhenModes
   {
      NurBeimErstenAlarm = 0x00,
      BeiJedemAlarm      = 0x01,
   }

   /// <summary>
   /// Codes run from 0x00 to 0x0A with no gaps.
   /// </summary>
   public enum AlarmTypModes
   {
      OneBit                 = 0x00,
      OneByteInPercent       = 0x01,
      OneByteCountUnsigned   = 0x02,
      OneByteCountSigned     = 0x03,
      TwoByteFloatingPoint   = 0x04,
      TwoByteCountUnsigned   = 0x05,
      TwoByteCountSigned     = 0x06,
      FourByteFloatingPoint  = 0x07,
      FourByteCountUnsigned  = 0x08,
      FourByteCountSigned    = 0x09,
      DisplayFunction        = 0x0A,
   }
}
