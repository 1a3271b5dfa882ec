/*
 * Declares the threshold service: SetParameters is a one-way write with no reply, and
 * GetParameters returns the stored ThresholdData.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Threshold
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Threshold", Name = "Butler.Library.Processors.Threshold")]
  public interface IThresholdWS
  {
    [OperationContract(IsOneWay = true)]
    void SetParameters(ThresholdData data);

    [OperationContract]
    ThresholdData GetParameters();
  }
}
