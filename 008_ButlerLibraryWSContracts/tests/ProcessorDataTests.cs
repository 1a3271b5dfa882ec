using System;
using System.IO;
using System.Runtime.Serialization;
using Butler.Library.WSContracts.Delay;
using Butler.Library.WSContracts.Sequence;
using Butler.WSContracts;
using NUnit.Framework;

namespace Butler.Library.WSContracts.Tests
{
  [TestFixture]
  public class ProcessorDataTests
  {
    static T RoundTrip<T>(T obj)
    {
      DataContractSerializer dcs = new DataContractSerializer(typeof(T));
      using (MemoryStream ms = new MemoryStream())
      {
        dcs.WriteObject(ms, obj);
        ms.Position = 0;
        return (T)dcs.ReadObject(ms);
      }
    }

    [Test]
    public void SequenceDataCrossesTheWire()
    {
      SequenceEntry entry = new SequenceEntry { Period = new DelayData { Span = TimeSpan.FromSeconds(5) } };
      entry.PortSequences.Add(new PortData { ID = new WSIdentifier("Out1"), Value = "1" });
      SequenceData data = new SequenceData();
      data.Sequence.Add(entry);

      SequenceEntry copy = RoundTrip(data).Sequence[0];

      Assert.AreEqual(TimeSpan.FromSeconds(5), copy.Period.Span);
      Assert.AreEqual("Out1", copy.PortSequences[0].ID.HumanUniqueIdPart);
      Assert.AreEqual(entry.PortSequences[0].ID.UUID, copy.PortSequences[0].ID.UUID);
      Assert.AreEqual("1", copy.PortSequences[0].Value);
    }
  }
}
