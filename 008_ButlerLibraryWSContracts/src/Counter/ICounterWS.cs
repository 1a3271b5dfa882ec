/*
 * Declares the counter service: SetData is one-way and returns at once, and GetData returns the
 * stored CounterData.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Counter
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Counter", Name = "Butler.Library.Processors.Counter")]
  public interface ICounterWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(CounterData data);

    [OperationContract]
    CounterData GetData();
  }
}
