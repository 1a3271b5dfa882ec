/*
 * Declares the lumi control service with three one-way calls that start the sequencer, set a
 * colour from an rgb string, and stop it.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.LumiControlSequencer
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/LumiControl", Name = "Butler.Library.Processors.LumiControl")]
  public interface ILumiControl
  {
    [OperationContract(IsOneWay = true)]
    void StartSequencer();

    [OperationContract(IsOneWay = true)]
    void SetColor(string rgb);

    [OperationContract(IsOneWay = true)]
    void StopSequencer();
  }
}
