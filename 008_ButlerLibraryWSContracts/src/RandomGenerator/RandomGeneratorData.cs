/*
 * Holds the random generator's integer range, which defaults to 0 through 100. The class itself
 * does not check that MinValue stays at or below MaxValue.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.RandomGenerator
{
  [DataContract]
  public class RandomGeneratorData : IPersistable
  {
    public RandomGeneratorData()
    {
      MinValue = 0;
      MaxValue = 100;
    }

    [DataMember]
    public int MinValue { get; set; }

    [DataMember]
    public int MaxValue { get; set; }
  }
}
