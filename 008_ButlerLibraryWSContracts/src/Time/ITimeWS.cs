/*
 * Declares the time service: SetData is one-way with no reply, and GetData returns the stored
 * TimeData.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Time
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Time", Name = "Butler.Library.Processors.Time")]
  public interface ITimeWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(TimeData data);

    [OperationContract]
    TimeData GetData();
  }
}
