/*
 * Holds the email processor's persisted settings: a flush count that starts at zero and a
 * recipient address that starts with a placeholder.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Email
{
  [DataContract]
  public class EmailData : IPersistable
  {
    /// <summary>
    /// These defaults are skipped when an instance comes from deserialization.
    /// </summary>
    public EmailData()
    {
      FlushCount = 0;
      ToMailAddress = "abc@def.gh";
    }

    [DataMember]
    public int FlushCount { get; set; }

    [DataMember]
    public string ToMailAddress { get; set; }
  }
}
