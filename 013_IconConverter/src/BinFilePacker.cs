/*
 * Gathers the contents of several data files in memory, one BinFileStream per BinFileType, and
 * writes them into one packed file behind a PacketFileHeader. Data comes from single files or
 * streams through Add, or from a directory through AddFromDir, which looks for each type's fixed
 * file name. PackToFile writes the header and then the collected streams in ascending enum value
 * order, as Enum.GetValues returns them. So the order in which data was added does not matter, and
 * types without data are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics;

namespace IconConverter
{
    /// <summary>
    /// Packer of bin-files
    /// </summary>
    public class BinFilePacker
    {
        public const string DefaultPackedFileName = "rcconfig.bin";

        /// <summary>
        /// read bin-file contents by their bin-type
        /// </summary>
        private Dictionary<BinFileType, BinFileStream> binFileStreamDict = null;

        /// <summary>
        /// free mapping from a bin-type to a file name
        /// </summary>
        private Dictionary<BinFileType, string> binFileNameMap = null;

        /// <summary>
        /// Constructor: That is the standard c'tor. 
        /// </summary>
        public BinFilePacker()
        {
            this.binFileStreamDict = new Dictionary<BinFileType, BinFileStream>();
            this.binFileNameMap = new Dictionary<BinFileType, string>();

            // Each type maps to one fixed file name, used only by AddFromDir; Dictionary.Add would
            // throw on a repeated type.
            this.binFileNameMap.Add(BinFileType.Menu, "config.bin");
            this.binFileNameMap.Add(BinFileType.Font1, "arial.bin");
            this.binFileNameMap.Add(BinFileType.Font2, "arial12.bin");
            this.binFileNameMap.Add(BinFileType.Font3, "arial8.bin");
            this.binFileNameMap.Add(BinFileType.Text, "texts.bin");
            this.binFileNameMap.Add(BinFileType.ComObjects, "comobj.bin");
            this.binFileNameMap.Add(BinFileType.Szenarios, "szene.bin");
            this.binFileNameMap.Add(BinFileType.GlobalData, "global.bin");
            this.binFileNameMap.Add(BinFileType.Channel, "channels.bin");
            this.binFileNameMap.Add(BinFileType.Timmings, "timing.bin");
            this.binFileNameMap.Add(BinFileType.Alarms, "alarms.bin");
            this.binFileNameMap.Add(BinFileType.Bitmaps, "pictures.bin");
        }







	    
	    /// <summary>
	    /// Tthe byte content of a bitfile gets read and stored in the memory.
	    /// The name of the added file is stored in the binName. This is dependent of the type.
	    /// </summary>
	    /// <param name="fileType"></param>
	    /// <param name="binFilePath"></param>
        public void Add(BinFileType fileType, string binFilePath)
        {
            // OpenOrCreate means a missing path creates an empty file and adds an empty entry for
            // the type instead of failing.
            using (FileStream stream = File.Open(binFilePath, FileMode.OpenOrCreate, FileAccess.Read))
            {
                Add(fileType, stream);
            }
        }

        public void Add(BinFileType fileType, Stream dataStream)
        {
            // A null or unreadable stream is ignored without error.
            if ((dataStream != null) && (dataStream.CanRead))
            {
                // Convert.ToUInt32 throws OverflowException for a stream longer than uint.MaxValue
                // bytes.
                BinFileStream binStream = new BinFileStream(fileType, Convert.ToUInt32(dataStream.Length));
                BinaryReader binReader = new BinaryReader(dataStream);

                // The stream is rewound, so it must be seekable, and its whole content is copied
                // whatever its earlier position.
                binReader.BaseStream.Position = 0;
                try
                {
                    while (binReader.BaseStream.Position < binReader.BaseStream.Length)
                    {
                        binStream.WriteByte(binReader.ReadByte());
                    }
                }
                catch (EndOfStreamException) { }// done


                // Assigning through the indexer replaces earlier data of the same type, so the
                // last Add wins.
                this.binFileStreamDict[fileType] = binStream;
            }
        }

        /// <summary>
        /// Every bin-file, which has a name by the free mapping from a bin-type to a file name
        /// gets read and stored in the memory
        /// </summary>
        /// <param name="dir">the directory path</param>
        public void AddFromDir(string dir)
        {
            string fileName;
            foreach (var pair in binFileNameMap)
            {
                fileName = Path.Combine(dir, pair.Value);
                if (File.Exists(fileName))
                {
                    // Types that already have data keep it, so explicit Add calls made before
                    // AddFromDir take precedence over files in the directory.
                    if (!binFileStreamDict.Keys.Contains(pair.Key))
                    {
                        this.Add(pair.Key, fileName);
                    }
                }
            }
        }

        /// <summary>
        /// All files read before are written into an *.bin-file.
        /// The defined header gets set to an standard value, 
        /// therefore the file gets overwritten.
        /// </summary>
        /// <param name="path">A path under which the file has to be saved</param>
        public void PackToFile(string path)
        {
            // Uses the default header with its fixed GUID.
            PackToFile(path, new PacketFileHeader());
        }

        public void PackToFile(string path, DeviceFamily deviceFamily, 
            DeviceType deviceType, byte majorVersion, byte minorVersion, ushort revisionNumber, Guid guid)
        {
             PackToFile(path, new PacketFileHeader(deviceFamily, deviceType, majorVersion, minorVersion, revisionNumber, guid));
        }

        public void PackToFile(string path, ConfigEncoder configEncoder)
        {
            if (configEncoder != null)
            {
                PackToFile(path, new PacketFileHeader(configEncoder));
            }
            else
            {
                // A null encoder falls back to the same default header.
                PackToFile(path, new PacketFileHeader());
            }
        }

        internal void PackToFile(string path, PacketFileHeader packetHeader)
        {
            Debug.Assert(packetHeader != null);

            // FileMode.Create overwrites any existing file at path.
            using (BinaryWriter bWriter = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                // The header is written before the loop, so its bytes always come ahead of the
                // data streams.
                bWriter.Write(packetHeader.ToByteArray());
                
                BinFileStream stream;
                foreach (BinFileType fileType in Enum.GetValues(typeof(BinFileType)))
                {
                    if (binFileStreamDict.TryGetValue(fileType, out stream))
                    {
                        // Each stream writes itself to the underlying file stream through its own
                        // WriteTo.
                        stream.WriteTo(bWriter.BaseStream);
                    }
                }
            }
        }
    }
}
