/*
 * Describes one step of a sequence: a DelayData period and a list of PortData. The port list
 * starts empty, while Period is left null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.Library.WSContracts.Delay;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Sequence
{
  [Serializable]
  [DataContract]
  public class SequenceEntry
  {
    public SequenceEntry() => PortSequences = new List<PortData>();

    [DataMember]
    public DelayData Period { get; set; }

    [DataMember]
    public List<PortData> PortSequences { get; set; }
  }
}
