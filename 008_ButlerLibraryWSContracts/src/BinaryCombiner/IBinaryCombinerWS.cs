/*
 * Declares the binary combiner service operations. SetData is one-way, so the caller gets no reply
 * or fault back, and GetData reads the stored settings back.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.BinaryCombiner
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/BinaryCombiner",
    Name = "Butler.Library.Processors.BinaryCombiner")]
  public interface IBinaryCombinerWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(BinaryCombinerData data);

    [OperationContract]
    BinaryCombinerData GetData();
  }
}
