/*
 * Declares the calendar processor service. It reads profiles, and the scenarios of one profile by
 * identifier, with request-reply calls. It changes data through one-way calls, which return before
 * the service has acted and report no errors to the caller.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Butler.WSContracts;
using Butler.WSContracts.Processor.Calender;

namespace Butler.Library.WSContracts.Calender
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Calender",
    Name = "Butler.Library.Processors.CalenderProcessor")]
  public interface ICalenderProcessorWS
  {
    [OperationContract]
    List<WSProfile> GetProfiles();

    [OperationContract]
    List<WSScenario> GetWSScenarios(WSIdentifier profileID);

    [OperationContract(IsOneWay = true)]
    void UpdateScenarioSwitchPoints(WSIdentifier portID, WSScenarioSwitchPoints wsssp);

    [OperationContract(IsOneWay = true)]
    void SetScenarioDescription(WSIdentifier portID, string name);

    /// <summary>
    /// Port identifiers and their switch points are passed as two separate lists, alongside the
    /// profile and its date range.
    /// </summary>
    [OperationContract(IsOneWay = true)]
    void AddExProfile(WSIdentifier profileID, WSDateRange daterange, List<WSIdentifier> portIDs,
      List<WSScenarioSwitchPoints> wsssps);

    [OperationContract(IsOneWay = true)]
    void UpdateDateRange(WSIdentifier profileID, WSDateRange daterange);
  }
}
