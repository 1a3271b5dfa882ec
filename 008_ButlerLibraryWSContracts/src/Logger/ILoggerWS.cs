/*
 * Declares the logger service: SetData is one-way and returns at once, and GetData returns the
 * stored LoggerData.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Logger
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Logger", Name = "Butler.Library.Processors.Logger")]
  public interface ILoggerWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(LoggerData data);

    [OperationContract]
    LoggerData GetData();
  }
}
