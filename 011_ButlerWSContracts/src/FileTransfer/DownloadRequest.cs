/*
 * Download request whose FileData travels as a SOAP header the receiver must understand.
 */
using System.ServiceModel;

namespace Butler.WSContracts.FileTransfer
{
	[MessageContract(IsWrapped = true)]
	public class DownloadRequest
	{
		[MessageHeader(MustUnderstand=true)]
		public FileData Data;
	}
}
