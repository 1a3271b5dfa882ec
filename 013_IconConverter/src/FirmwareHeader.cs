/*
 * Describes a firmware image header of exactly eight bytes: length 8, format version, device type,
 * major and minor version, and revision, with both 16-bit values stored low byte first.
 * ToByteArray serialises it. FromStream and FromBytes parse it back and return null unless the
 * first byte is 8 and the second is 1. FromBytes also hands out the enumerator it read from,
 * positioned after the header, so FirmwarePacker can copy the image that follows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IconConverter
    {
	    public class FirmwareHeader
	    {
		    //constants
		    private static byte LENGTH              = 8;
	
		    //Attributes
		    private FirmwareFileVersion version     = FirmwareFileVersion.First;
            private DeviceType deviceType           = DeviceType.All;
            private byte majorVersion               = 1;
            private byte minorVersion               = 1;
            private UInt16 revisionNumber           = 10;
		
		    
	        private FirmwareHeader() { }

            /// <summary>
            /// The public constructor leaves the format version at its default.
            /// </summary>
            public FirmwareHeader(DeviceType deviceType, byte majorVersion, byte minorVersion, ushort revisionNumber)
		    {
                this.deviceType = deviceType;
                this.majorVersion = majorVersion;
                this.minorVersion = minorVersion;
                this.revisionNumber = revisionNumber;
		    }

            public DeviceType DeviceType
            {
                get { return deviceType; }
            }
            
            public byte MajorVersion
            {
                get { return majorVersion; }
            }
            
            public byte MinorVersion
            {
                get { return minorVersion; }
            }
            
            public ushort RevisionNumber
            {
                get { return revisionNumber; }
            }
    

            public byte[] ToByteArray()
            {
                byte[] buffer = null;
                using (MemoryStream memStream = new MemoryStream())
                {
                    writeToStream(memStream);
                    buffer = memStream.ToArray();
                }
                return buffer;
            }






            /// <summary>
            /// No exception is caught here, so a stream that ends inside the header throws
            /// EndOfStreamException to the caller.
            /// </summary>
            public static FirmwareHeader FromStream(BinaryReader reader)
            {
                byte cLength            = reader.ReadByte();
                // When the header is rejected, the length byte (and, at the version check, the
                // version byte too) has already been consumed from the reader.
                if (cLength != LENGTH)  return null;

                byte cVersion           = reader.ReadByte();
                if (cVersion != 1) return null;

                byte lsb                = reader.ReadByte();
                byte msb                = reader.ReadByte();

                // Assembled low byte first: lsb 0x03 and msb 0x02 give 0x0203.
                DeviceType deviceType   = (DeviceType)((UInt16)(lsb | (msb << 8)));

                byte majorVersion       = reader.ReadByte();
                byte minorVersion       = reader.ReadByte();

                lsb                     = reader.ReadByte();
                msb                     = reader.ReadByte();

                UInt16 revisionNbr      = (UInt16)(lsb | (msb << 8));

                return new FirmwareHeader(deviceType, majorVersion, minorVersion, revisionNbr);
            }

            public static FirmwareHeader FromBytes(byte[] content, out IEnumerator enumerator)
            {
                try
                {
                    // The array enumerator starts before the first element, and each GetNextByte
                    // advances it once.
                    enumerator = content.GetEnumerator();

                    byte cLength = GetNextByte(enumerator);
                    // The enumerator was assigned above, so on a wrong length or version the
                    // caller gets a null header but a non-null enumerator.
                    if (cLength != LENGTH)  return null;

                    byte cVersion = GetNextByte(enumerator);
                    if (cVersion != 1) return null;

                    byte lsb = GetNextByte(enumerator);
                    byte msb = GetNextByte(enumerator);

                    DeviceType deviceType = (DeviceType)((UInt16)(lsb | (msb << 8)));

                    byte majorVersion = GetNextByte(enumerator);
                    byte minorVersion = GetNextByte(enumerator);

                    lsb = GetNextByte(enumerator);
                    msb = GetNextByte(enumerator);

                    UInt16 revisionNbr = (UInt16)(lsb | (msb << 8));
                    return new FirmwareHeader(deviceType, majorVersion, minorVersion, revisionNbr);
                }
                catch
                {
                    // Short content ends up here because Current throws once the enumerator has
                    // run past the end; null content also ends up here.
                    enumerator = null;
                    return null;
                }
            }

            private static byte GetNextByte(IEnumerator enumerator)
            {
                // The result of MoveNext is ignored; a read past the end shows up as the exception
                // from Current.
                enumerator.MoveNext();
                return (byte)enumerator.Current;
            }

            public override string ToString()
            {
                // Prints the device type first: a header built with DeviceType.All, 2, 0, 5 gives
                // "All, Version:2.0.5".
                return string.Format("{3}, Version:{0}.{1}.{2}", majorVersion, minorVersion, revisionNumber, deviceType);
            }






		    
		    /// <summary>
		    /// The byte order here must match FromStream and FromBytes exactly, or packed files
		    /// will no longer parse.
		    /// </summary>
		    private void writeToStream(Stream output)
            {
                output.WriteByte(LENGTH);
                output.WriteByte((byte)version);

                output.WriteByte((byte)deviceType);
                output.WriteByte((byte)((ushort)deviceType >> 8));

                output.WriteByte(majorVersion);
                output.WriteByte(minorVersion);

                output.WriteByte((byte)revisionNumber);
                output.WriteByte((byte)(revisionNumber >> 8));
            }

	    }
}
