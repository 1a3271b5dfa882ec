/*
 * Wraps a firmware image in an eight-byte FirmwareHeader and strips the header off again. Packing
 * writes the header bytes to a new file and then copies the image after them byte by byte.
 * Unpacking reads the whole packet into memory and lets FirmwareHeader.FromBytes parse the header
 * from an enumerator over the array. It then drains that same enumerator into rc.bin in the output
 * directory, so the image is whatever follows the header. TryReadHeader checks a packet's header
 * without extracting anything.
 */
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace IconConverter
{
    /// <summary>
    /// This tool packs a hex file for the room controller into a firmware-bin, 
    /// which contains a header with version number and the hex file content.
    /// </summary>
    public class FirmwarePacker
    {
        public const string FWFILENAME     = "rc.bin";

        /// <summary>
        /// Packs the specified hex file content with it's header into a packet and saves it under the specified path.
        /// </summary>
        /// <param name="outputDir">the output path</param>
        /// <param name="firwareHexFilePath">the hex file of a firmware to create a bin-packet without the header information</param>
        /// <param name="fwHeader">the "bin"-header, having the version number</param>
        public void PackToDir(string outputDir, string firwareHexFilePath, FirmwareHeader fwHeader)
        {
            // The image file is opened and handed to the internal overload, and is closed when
            // that returns; the packet goes into outputDir under a name built from the header.
            using (var hexReader = new BinaryReader(File.Open(firwareHexFilePath, FileMode.Open, FileAccess.Read)))
            {
                PackToDir(outputDir, hexReader, fwHeader);
            }
        }

        /// <summary>
        /// Unpacks the specified firmware-packet which must exist in the specified direcory.
        /// </summary>
        /// <param name="firmwarePacketFilePath">path and name of the bin-file,the firmware hex-content and version info</param>
        /// <param name="outputDir">the output directory</param>
        public void UnpackToDir(string firmwarePacketFilePath, string outputDir)
        {
            using (BinaryReader firmwareBinReader = new BinaryReader(File.Open(firmwarePacketFilePath, FileMode.Open, FileAccess.Read)))
            {
                long fileLength                 = new FileInfo(firmwarePacketFilePath).Length;
                // The whole packet is loaded in one read, with the long file length cast to int
                // for ReadBytes.
                byte[] firmwarePacketContent    = firmwareBinReader.ReadBytes((int)fileLength);
                UnpackToDir(firmwarePacketContent, outputDir);    
            }
        }

        /// <summary>
        /// Unpacks the specified byte array which contains the binary-content of a firmware-packet.
        /// </summary>
        /// <param name="frmPacketFileContent">the packet content of a firmwareoperation</param>
        /// <param name="outputDir">the output directory</param>
        public void UnpackToDir(byte[] frmPacketFileContent, string outputDir)
        {
            IEnumerator enumerator;
            // FromBytes leaves the enumerator just after the eight header bytes, which is exactly
            // where the image copy has to start.
            FirmwareHeader firmwareHeader   = FirmwareHeader.FromBytes(frmPacketFileContent, out enumerator);

            if (firmwareHeader != null)
            {
                UnpackToDir(outputDir, enumerator);
            }
            else
            {
                // A wrong length or version byte, or a packet shorter than the header, gives a
                // null header and ends here without creating rc.bin.
                throw new FileFormatException("missing or unknown version header in firmware bin file");
            }
        }

        public bool TryReadHeader(string firmwarePacketFilePath, out FirmwareHeader header)
        {
            header = null;

            using (BinaryReader bReader = new BinaryReader(File.Open(firmwarePacketFilePath, FileMode.Open, FileAccess.Read)))
            {
                // Unlike the byte-array overload, a file shorter than the header makes ReadByte
                // throw EndOfStreamException out of this method instead of returning false.
                header = FirmwareHeader.FromStream(bReader);
            }

            return header != null;
        }

        public bool TryReadHeader(byte[] packedFileContent, out FirmwareHeader header)
        {
            header          = null;
            IEnumerator enumerator;
            // FromBytes turns short or malformed content into a null header, so this overload
            // reports false instead of throwing.
            header          = FirmwareHeader.FromBytes(packedFileContent, out enumerator);

            return header != null;
        }

        internal void PackToDir(string outputPath,  BinaryReader hexFileReader, FirmwareHeader fwHeader)
        {
            Debug.Assert(fwHeader != null);
            Debug.Assert(hexFileReader != null);

            // The packet is named from its header (createPacketFileName) inside the folder
            // outputPath, and FileMode.Create overwrites any file already there.
            string firmwarePath             = Path.Combine(outputPath, createPacketFileName(fwHeader));

            using (BinaryWriter bWriter     = new BinaryWriter(File.Open(firmwarePath, FileMode.Create)))
            {
                bWriter.Write(fwHeader.ToByteArray());
                // Rewinding copies the whole image even if the reader was already advanced, so the
                // stream must be seekable.
                hexFileReader.BaseStream.Position = 0;

                try
                {
                    while (true)
                    {
                        // The loop has no length check and ends only when ReadByte throws
                        // EndOfStreamException at the end of the image.
                        byte bite = hexFileReader.ReadByte();
                        bWriter.Write(bite);
                    }
                }
                catch (EndOfStreamException) { } //done   
            }
        }

        private void UnpackToDir(string outputDir, IEnumerator enumerator)
        {
            Debug.Assert(enumerator != null);

            // The output is always named rc.bin, whatever the packet was called, and an existing
            // rc.bin is overwritten.
            string firmwarePath     = Path.Combine(outputDir, FWFILENAME);

            using (BinaryWriter bWriter = new BinaryWriter(File.Open(firmwarePath, FileMode.Create)))
            {
                try
                {
                    while (enumerator.MoveNext())
                    {
                        // The array enumerator yields boxed bytes, so the cast unboxes them; the
                        // loop ends when MoveNext returns false.
                        byte bite = (byte)enumerator.Current;
                        bWriter.Write(bite);
                    }
                }
                catch (EndOfStreamException) 
                {
                    // done
                } 
            }
        }

        private static string createPacketFileName(FirmwareHeader fwHeader)
        {
            byte[] fileNameBuffer       = fwHeader.ToByteArray();

            StringBuilder sbName        = new StringBuilder();
            for (int i = 2; i < fileNameBuffer.Length; i++)
            {
                sbName.AppendFormat("{0:X2}", fileNameBuffer[i]);
            }

            return sbName.ToString();
        }
    }
}
