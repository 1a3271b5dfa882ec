/*
 * Holds the counter processor's persisted setting: a single TrueCount flag that starts true.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Counter
{
  [DataContract]
  public class CounterData : IPersistable
  {
    /// <summary>
    /// The data contract serializer does not run constructors, so this default only applies to
    /// instances created in code.
    /// </summary>
    public CounterData() => TrueCount = true;

    [DataMember]
    public bool TrueCount { get; set; }
  }
}
