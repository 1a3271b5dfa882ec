/*
 * Declares a switch service with one one-way call that sends a boolean port value.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Various
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Switch", Name = "Butler.Library.Processors.Switch")]
  public interface ISwitchProcessorWS
  {
    [OperationContract(IsOneWay = true)]
    void ChangePort(bool value);
  }
}
