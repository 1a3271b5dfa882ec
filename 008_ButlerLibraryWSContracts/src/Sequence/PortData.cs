/*
 * Pairs a port identifier with a value carried as a string, for use inside a sequence entry.
 */
using System;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Sequence
{
  [Serializable]
  [DataContract]
  public class PortData
  {
    [DataMember]
    public WSIdentifier ID { get; set; }

    [DataMember]
    public string Value { get; set; }
  }
}
