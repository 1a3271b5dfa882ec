/*
 * Streamed file transfer message: FileData goes in a required header and the file contents form
 * the body stream. FileData names the file, its length, kind and subdirectory.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Butler.WSContracts.FileTransfer
{
	[MessageContract]
	public class RemoteFileInfo : IDisposable
	{
		[MessageHeader(MustUnderstand = true)]
		public FileData Data;

		[MessageBodyMember(Order = 1)]
		public System.IO.Stream FileByteStream;

		/// <summary>
		/// Closes the stream and clears the field, so a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (FileByteStream != null)
			{
                FileByteStream.Close();
				FileByteStream = null;
			}
		}
	}

	[DataContract]
	public class FileData
	{
		[DataMember]
		public string FileName;

		[DataMember]
		public long Length;

		[DataMember]
		public FileType FileType;

		[DataMember]
		public string SubDir;
	}
}
