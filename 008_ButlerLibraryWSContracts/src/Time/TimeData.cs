/*
 * Holds one integer setting, RefreshTime, which defaults to 5 for new instances.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Time
{
  [DataContract]
  public class TimeData : IPersistable
  {
    public TimeData() => RefreshTime = 5;

    [DataMember]
    public int RefreshTime { get; set; }
  }
}
