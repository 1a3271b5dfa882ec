/*
 * Holds a delay span. The service serializer sends it as a TimeSpan, and the XML serializer stores
 * it as an xs:duration string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Delay
{
  [DataContract]
  public class DelayData : IPersistable
  {
    public DelayData() => Span = new TimeSpan(0, 10, 0);

    [XmlIgnore]
    [DataMember]
    public TimeSpan Span { get; set; }

    /// <summary>
    /// Example: the default span of 0:10:00 is written as "PT10M", and reading "PT10M" restores ten
    /// minutes.
    /// </summary>
    [XmlElement("Delay", DataType = "duration")]
    public string SpanAsString
    {
      get { return XmlConvert.ToString(Span); }
      set { Span = XmlConvert.ToTimeSpan(value); }
    }
  }
}
