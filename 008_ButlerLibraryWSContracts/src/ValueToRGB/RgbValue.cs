/*
 * Holds one colour as three byte channels, each limited to 0–255 by its type. The parameterless
 * constructor leaves all three at zero.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.ValueToRGB
{
  [DataContract]
  [Serializable]
  public class RgbValue
  {
    public RgbValue()
    {
    }

    public RgbValue(byte r, byte g, byte b)
    {
      R = r;
      G = g;
      B = b;
    }

    [DataMember]
    public byte R { get; set; }

    [DataMember]
    public byte G { get; set; }

    [DataMember]
    public byte B { get; set; }
  }
}
