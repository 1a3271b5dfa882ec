/*
 * Declares three services with identical shapes, each with its own contract name and namespace.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Delay
{
  /// <summary>
  /// All three contracts share DelayData. SetDelay is one-way, so the caller gets no confirmation,
  /// and GetDelay returns the stored span.
  /// </summary>
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/DelayBool", Name = "Butler.Library.Processors.DelayBool")]
  public interface IDelayBoolWS
  {
    [OperationContract(IsOneWay = true)]
    void SetDelay(DelayData value);

    [OperationContract]
    DelayData GetDelay();
  }

  [ServiceContract(Namespace = "http://ixmetia.net/Butler/DelayValue", Name = "Butler.Library.Processors.DelayValue")]
  public interface IDelayValueWS
  {
    [OperationContract(IsOneWay = true)]
    void SetDelay(DelayData value);

    [OperationContract]
    DelayData GetDelay();
  }

  /// <summary>
  /// The same operation shape is used again, under a separate contract identity.
  /// </summary>
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Timer", Name = "Butler.Library.Processors.Timer")]
  public interface ITimerWS
  {
    [OperationContract(IsOneWay = true)]
    void SetDelay(DelayData value);

    [OperationContract]
    DelayData GetDelay();
  }
}
