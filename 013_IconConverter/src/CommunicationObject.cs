/*
 * Holds a length, a type string, a flags byte and a RAM data word for one communication object,
 * with plain get/set properties and no checks.
 */
using System;

namespace IconConverter
{
    public class CommunicationObject
    {
	
	        private byte m_Length = 0;
            private string m_Type = null;
            private byte m_Flags = 0;
            private ushort m_RAMData;
		
            public CommunicationObject(byte length, string type, byte flags)
            {
                Length = length;
                Type = type;
                Flags = flags;
                // RamData starts at ushort.MaxValue (0xFFFF) here, while the parameterless
                // constructor leaves it and the other fields at 0 or null.
                RamData = ushort.MaxValue;
            }

            public CommunicationObject() 
            {
	        }	


            #region Proberties

            public byte Length
            {
                get { return m_Length; }
                set { m_Length = value; }
            }

            public string Type
            {
                get { return m_Type; }
                set { m_Type = value; }
            }

            public byte Flags
            {
                get { return m_Flags; }
                set { m_Flags = value; }
            }
            public ushort RamData
            {
                get { return m_RAMData; }
                set { m_RAMData = value; }
            }

            #endregion
    }
}
