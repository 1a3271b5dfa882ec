/*
 * Declares the random generator service: SetData is a one-way write, and GetData returns the
 * stored range.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.RandomGenerator
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/RandomGenerator",
    Name = "Butler.Library.Processors.RandomGenerator")]
  public interface IRandomGeneratorWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(RandomGeneratorData data);

    [OperationContract]
    RandomGeneratorData GetData();
  }
}
