/*
 * Holds threshold parameters: a double level that defaults to 0 and a Greater flag that defaults
 * to true.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Threshold
{
  [DataContract]
  public class ThresholdData : IPersistable
  {
    public ThresholdData()
    {
      LevelValue = 0;
      Greater = true;
    }


    [DataMember]
    public double LevelValue { get; set; }

    [DataMember]
    public bool Greater { get; set; }
  }
}
