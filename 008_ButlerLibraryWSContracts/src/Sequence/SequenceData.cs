/*
 * Holds an ordered list of sequence entries, which starts empty. Each entry combines a period with
 * the port values for that step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Sequence
{
  [Serializable]
  [DataContract]
  public class SequenceData : IPersistable
  {
    public SequenceData() => Sequence = new List<SequenceEntry>();

    [DataMember]
    public List<SequenceEntry> Sequence { get; set; }
  }
}
