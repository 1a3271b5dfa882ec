/*
 * Declares two data contracts made of public fields. RGBFading holds integer R, G and B values.
 * LumiControlData holds the light count, wait and dimmer seconds, and a light file array.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.LumiControlSequencer
{
  [DataContract]
  public class RGBFading
  {
    [DataMember]
    public int R;

    [DataMember]
    public int G;

    [DataMember]
    public int B;
  }

  [DataContract]
  public class LumiControlData : IPersistable
  {
    [DataMember]
    public int NumberofLights;

    [DataMember]
    public int WaitSeconds;

    [DataMember]
    public int DimmerSeconds;

    /// <summary>
    /// No constructor initializes this array, so it is null until assigned.
    /// </summary>
    [DataMember]
    public string[] LightFiles;
  }
}
