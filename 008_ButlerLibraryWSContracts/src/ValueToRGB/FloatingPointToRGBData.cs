/*
 * Holds a double MinValue and MaxValue, both zero by default, and a list of RgbValue gradient
 * colours that starts empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.ValueToRGB
{
  [DataContract]
  [Serializable]
  public class FloatingPointToRGBData : IPersistable
  {
    public FloatingPointToRGBData() => Gradient = new List<RgbValue>();

    [DataMember]
    public double MinValue { get; set; }

    [DataMember]
    public double MaxValue { get; set; }

    [DataMember]
    public List<RgbValue> Gradient { get; set; }
  }
}
