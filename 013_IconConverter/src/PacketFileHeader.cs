/*
 * Builds the header that starts a packed configuration bin. It has twelve fixed bytes carrying
 * header length, format version, device family, device type, major and minor version and revision,
 * followed by a GUID block. Every constructor fills a 54-byte GUID buffer, so ToByteArray returns
 * 66 bytes with 66 in byte 0. The ConfigEncoder constructor passes the encoder's whole buffer as
 * that block. Family, type and version therefore appear twice: low byte first in the fixed part,
 * and in ConfigEncoder's 7-bit big-endian form inside the block.
 */
using System;
using System.Linq;
using System.IO;

namespace IconConverter
{
	internal class PacketFileHeader
    {



        //constants
        private const byte LENGTH = 12;

        /// <summary>
        /// Size of the GUID block: shorter input is zero-padded to it and longer input is cut.
        /// </summary>
        public const int MAX_GUID_BUFFER_LENGTH = 54;

        //Attributes
        private BinFileVersion version      = BinFileVersion.First;
        private DeviceFamily deviceFamily   = DeviceFamily.RoomControllerBasic;
        private DeviceType deviceType       = DeviceType.All;
        private byte majorVersion           = 1;
        private byte minorVersion           = 1;
        private UInt16 revisionNumber       = 10;
        private byte[] GUID                 = null;


        /// <summary>
        /// Without arguments the header keeps the field defaults (family RoomControllerBasic, type
        /// All, version 1.1, revision 10) and uses a fixed GUID.
        /// </summary>
        public PacketFileHeader()
        {
            //if no GUID is given, create default
            fillGUIDBuffer(new Guid(0xE03CF064, 0x27B8, 0x4F51, 0xA2, 0x31, 0xFC, 0x3D, 0x07, 0x11, 0x88, 0xE4)); 
        }

        public PacketFileHeader(ConfigEncoder encoder)
            :this(encoder.DeviceFamily, encoder.DeviceType, encoder.MajorVersion, encoder.MinorVersion, encoder.RevisionNumber, encoder.ToByteArray())
        {

        }

        public PacketFileHeader(DeviceFamily deviceFamily, 
            DeviceType deviceType, 
            byte majorVersion, 
            byte minorVersion, 
            ushort revisionNumber, 
            Guid guid)
	    {
	        this.deviceFamily = deviceFamily;
            this.deviceType = deviceType;
            this.majorVersion = majorVersion;
            this.minorVersion = minorVersion;
            this.revisionNumber = revisionNumber;

            fillGUIDBuffer(guid);
	    }

        public PacketFileHeader(DeviceFamily deviceFamily,
            DeviceType deviceType,
            byte majorVersion,
            byte minorVersion,
            ushort revisionNumber,
            byte[] guid)
        {
            this.deviceFamily = deviceFamily;
            this.deviceType = deviceType;
            this.majorVersion = majorVersion;
            this.minorVersion = minorVersion;
            this.revisionNumber = revisionNumber;

            fillGUIDBuffer(guid);
        }



        public byte[] ToByteArray()
        {
            byte[] buffer = null;
            
            using (MemoryStream memStream = new MemoryStream())
            {
                writeToStream(memStream);
                // ToArray returns the whole stream contents regardless of the current position.
                buffer = memStream.ToArray();
            }

            return buffer;
	    }










        #region Private
	    /// <summary>
	    /// Writes the header to the stream:
	    ///  Byte 0		header length including the GUID
	    ///  Byte 1		Version
	    ///  Byte 2		unused (Always 0)
	    ///  ------------------------------------------------------------
	    ///  Byte 3		Device Family
	    ///  Byte 4		Device type lo Byte
	    ///  Byte 5		Device type hi Byte
	    ///  Byte 6		Version (Major)
	    ///  Byte 7		Version (Minor)
	    ///  Byte 8-9	revision number
	    ///  Byte 10	unused(Always 0)
	    ///  Byte 11	Length of the GUID
	    ///  Byte 12-	Attached GUID
	    /// </summary>
        private void writeToStream(Stream output)
        { 
            //Length + version      
            if ((GUID != null) && (GUID.Length > 0))
            {
                // The sum is cast to a byte, so it is correct only while the GUID block is at most
                // 243 bytes; with 54 bytes it is 66.
                output.WriteByte((byte)(PacketFileHeader.LENGTH + (byte)GUID.Length));
            }
            else
            {
                output.WriteByte(PacketFileHeader.LENGTH);
            }

            // Byte 1 is the numeric value of version, which stays BinFileVersion.First because
            // nothing in this class assigns it.
            output.WriteByte((byte)version);

            output.WriteByte(0);

           //family and device type 
            output.WriteByte((byte)deviceFamily);
            // Device type and revision are stored low byte first: revision 10 becomes 0x0A, 0x00.
            output.WriteByte((byte)deviceType);
            output.WriteByte((byte)((ushort)deviceType >> 8));

            //versions and revision
            output.WriteByte(majorVersion);
            output.WriteByte(minorVersion);
            output.WriteByte((byte)revisionNumber);
            output.WriteByte((byte)(revisionNumber >> 8));
            
            //unsued
            output.WriteByte(0);


            //if GUID was created add the GUID after the first config header
            if ((GUID != null) && (GUID.Length > 0))
            {
                output.WriteByte((byte)GUID.Length);
                output.Write(GUID, 0, GUID.Length);
            }
            else
            {
                output.WriteByte(0);
            }
        }

        /// <summary>
        /// Always allocates 54 bytes and copies at most 54, so a 16-byte Guid leaves 38 trailing
        /// zeros. guid must not be null, because its Length is read for the copy.
        /// </summary>
        private void fillGUIDBuffer(byte[] guid)
        {
            //init buffer
            GUID = new byte[PacketFileHeader.MAX_GUID_BUFFER_LENGTH];

            //fill buffer
            Array.Copy(guid, this.GUID, Math.Min(guid.Length, PacketFileHeader.MAX_GUID_BUFFER_LENGTH));
        }

        private void fillGUIDBuffer(Guid guid)
        {
            //init GUID
            fillGUIDBuffer(guid.ToByteArray());
        }

        #endregion
	}
}
