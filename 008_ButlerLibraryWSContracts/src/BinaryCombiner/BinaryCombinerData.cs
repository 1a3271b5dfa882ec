/*
 * Holds the persisted state exchanged by the binary combiner service: a list of nullable booleans
 * that starts empty, so entries may be true, false or null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.BinaryCombiner
{
  [DataContract]
  public class BinaryCombinerData : IPersistable
  {
    public BinaryCombinerData() => Values = new List<bool?>();

    [DataMember]
    public List<bool?> Values { get; set; }
  }
}
