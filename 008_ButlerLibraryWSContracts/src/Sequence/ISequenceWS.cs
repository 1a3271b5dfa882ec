/*
 * Declares the sequence service: SetData is one-way with no reply, and GetData returns the stored
 * SequenceData.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Sequence
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Sequence", Name = "Butler.Library.Processors.Sequence")]
  public interface ISequenceWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(SequenceData data);

    [OperationContract]
    SequenceData GetData();
  }
}
