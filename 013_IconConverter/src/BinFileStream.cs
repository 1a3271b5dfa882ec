using System.IO;

namespace IconConverter
{
    /// <summary>
    /// A memory stream that writes an 8-byte header before its content.
    /// </summary>
    internal class BinFileStream : MemoryStream
    {
        private const byte LENGTH = 8;

        private BinFileVersion version = BinFileVersion.First;
        private BinFileType fileType = BinFileType.Unknown;
        private uint dataLength = 0;

        /// <summary>
        /// Binfilestream cannot be initialized without filetype and datalenght
        /// </summary>
        private BinFileStream() : base()
        {
        }

        /// <summary>
        /// Creates a stream for the given file type and data length.
        /// </summary>
        public BinFileStream(BinFileType fileType, uint dataLength) : base()
        {
            this.fileType = fileType;
            this.dataLength = dataLength;
        }

        public override void WriteTo(Stream stream)
        {
            if (stream != null && stream.CanWrite)
            {
                stream.WriteByte(LENGTH);
                stream.WriteByte((byte)this.version);
                stream.WriteByte((byte)this.fileType);
                stream.WriteByte(0);
                stream.WriteByte((byte)Length);
                stream.WriteByte((byte)(Length >> 8));
                stream.WriteByte((byte)(Length >> 16));
                stream.WriteByte((byte)(Length >> 24));
            }
            base.WriteTo(stream);
        }
    }

}
