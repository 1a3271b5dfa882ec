/*
 * Holds the logger processor's settings: an output file name that starts as a relative name and a
 * flush count that starts at zero.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Logger
{
  [DataContract]
  public class LoggerData : IPersistable
  {
    public LoggerData()
    {
      FlushCount = 0;
      FileName = "LogProcessor.log";
    }


    [DataMember]
    public string FileName { get; set; }

    [DataMember]
    public int FlushCount { get; set; }
  }
}
