/*
 * Builds and parses a 54-byte configuration buffer holding device family, device type, major and
 * minor version, revision number and a random GUID. encode clears bit 7 in every byte it writes.
 * Because those bytes are all below 0x80, ToETSParameterString can turn the buffer into a UTF-8
 * string. FromETSParameterString turns such a string back into bytes and re-reads the fields
 * through decode. PacketFileHeader copies the buffer from ToByteArray as its GUID block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IconConverter
{
    public class ConfigEncoder
    {
	    //constants ___________________________________________________________________
        private const int MAX_BUFFER_LEN = 54;

        public DeviceFamily DeviceFamily 
        {
            get { return deviceFamily; }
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

        public UInt16 RevisionNumber 
        {
            get { return revisionNumber; }
        }

        //attributes __________________________________________________________________
        private byte[] buffer               = new byte[MAX_BUFFER_LEN];
        private DeviceFamily deviceFamily   = DeviceFamily.RoomControllerBasic; 
        private DeviceType deviceType       = DeviceType.All;
        private byte majorVersion           = 1;
        private byte minorVersion           = 0;
        private UInt16 revisionNumber       = 0;

	    
	    #region Constructor(s)

        public ConfigEncoder() 
        {
            //encode default
            encode();
        }
    


        public ConfigEncoder(DeviceFamily deviceFamily, DeviceType deviceType, byte majorVersion, byte minorVersion, UInt16 revisionNumber)
        {
	        this.deviceFamily   = deviceFamily;
            this.deviceType     = deviceType;
            this.majorVersion   = majorVersion;
            this.minorVersion   = minorVersion;
            this.revisionNumber = revisionNumber;

            encode();
        }
    
	    #endregion








        public byte[] ToByteArray()
        {
	        return buffer;
        }






        /// <summary>
        /// For a buffer made by encode every byte is below 0x80 and becomes exactly one character,
        /// so the result has 54 characters and the trailing zero bytes appear as NUL characters.
        /// </summary>
        public string ToETSParameterString()
        {
            Encoding encoding = Encoding.UTF8;
            char[] parameterString = new char[encoding.GetCharCount(buffer, 0, buffer.Length)];
            encoding.GetChars(buffer, 0, buffer.Length, parameterString, 0);
            return new string(parameterString);
        }


        public void FromETSParameterString(string value)
        {
            Encoding encoding   = Encoding.UTF8;
            // A string that needs more than 54 UTF-8 bytes is ignored without error, and the
            // previous buffer and fields stay as they were.
            if (encoding.GetByteCount(value) > ConfigEncoder.MAX_BUFFER_LEN) return; //all does not fit

            byte[] configBuffer = encoding.GetBytes(value);
            // A fresh zero-filled buffer pads shorter strings, so the bytes after the copied text
            // read as 0.
            this.buffer         = new byte[ConfigEncoder.MAX_BUFFER_LEN];
            
            configBuffer.CopyTo(this.buffer, 0);

            decode();
        }






	    
	    #region Private
        /// <summary>
        /// Ets parameter default format string.
	    /// Bytecode: 
			  //DD (Device Family):
					  //Bit 7-0
					  //Bit 7 unused (always 0) 
					  //Bit 6-0 Device Family
	
			  //TT TT (Device Type)
					  //Bit 15 unused (always 0)
					  //Bit 14-8 Device Type(hight byte)
	  
					  //Bit 7 unused (always 0 ) 	
					  //Bit 6-0 Device Type(low byte)
	
			  //MM (Major Version):
					  //Bit 7-0
					  //Bit 7 unused (always 0) 
					  //Bit 6-0 Device Major Version 
	
			  //MM (Minor Version):
					  //Bit 7-0
					  //Bit 7 unused (always 0) 
					  //Bit 6-0 Device Minor Version 
	
			  //RR RR (Revision Number):
					  //Bit 15 unused (always 0)
					  //Bit 14-8 Revision Number(high byte)
				
					  //Bit 7 unused (always 0)
					  //Bit 6-0 Revision Number(low byte)
				
			  //GUID bytes (each with bit 7 unused)
        /// </summary>
        private void encode()
        {
            // Each field is masked to 7 bits, so a value of 0x80 or more loses its top bit.
            buffer[0] = (byte)((byte)this.DeviceFamily & 0x7F);

            // The device type is split into two 7-bit bytes, high byte first: 0x0203 gives 0x02
            // and 0x03, but 0x0085 gives 0x00 and 0x05 because bit 7 of the low byte is dropped.
            buffer[1] = (byte)(((((ushort)this.DeviceType) >> 8) & 0x7F));
            buffer[2] = (byte)(((ushort)this.DeviceType & 0x7F));

            buffer[3] = (byte)(MajorVersion & 0x7F);
            buffer[4] = (byte)(MinorVersion & 0x7F);

            buffer[5] = (byte)(RevisionNumber >> 8 & 0x007F);
            buffer[6] = (byte)(RevisionNumber & 0x007F);


            // Guid.ToByteArray returns 16 bytes, so copyLength is 16: bytes 7 to 22 get the masked
            // GUID and bytes 23 to 53 stay 0. Each call draws a new GUID, so equal field values
            // still give different buffers.
            byte[] guidBuffer   = Guid.NewGuid().ToByteArray();
            int copyLength      = Math.Min(47, guidBuffer.Length); 
            for (int i = 0; i < copyLength; i++)
            {
                buffer[i + 7] = (byte)(guidBuffer[i] & 0x7F);
            }
        }

        /// <summary>
        /// Reads the header values from the buffer.
        /// </summary>
        private void decode()
        {
	        deviceFamily = (DeviceFamily)buffer[0];
            // The pair 0x7F, 0x7F is mapped to DeviceType.All directly instead of being combined
            // into a number.
            if ((buffer[1] == 0x7F) && (buffer[2] == 0x7F))
            {
                deviceType = DeviceType.All;
            }
            else
            {
                deviceType = (DeviceType)(ushort)byteArrayToInt(buffer, 1);
            }

            majorVersion        = buffer[3];
            minorVersion        = buffer[4];

            revisionNumber      = (ushort)byteArrayToInt(buffer, 5);  
        }
        
        /// <summary>
        /// Combines two bytes big-endian: bytes 0x01 and 0x02 give 0x0102 = 258. Since encode keeps
        /// only 7 bits per byte, a round trip restores only values whose two bytes are each below
        /// 0x80.
        /// </summary>
        public static int byteArrayToInt(byte[] b, int start)
        {
            return ((b[start] & 0xFF) << 8) + (b[start+1] & 0xFF);
        }
        #endregion
        
        
        /// <summary>
        /// Prints the device type followed by the dotted version, for example All:1.0.0 for the
        /// parameterless encoder.
        /// </summary>
        public override string ToString()
	    {
		    return this.DeviceType + ":" + this.MajorVersion + "." + this.MinorVersion + "." + this.RevisionNumber;
	    }

    }
}
