/*
 * Sends sequence, scripting and forecast contract objects through DataContractSerializer and back
 * to check that their fields arrive intact. The test builds a small object graph of each kind,
 * round-trips it in memory, and compares the fields it set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Butler.Library.WSContracts.Delay;
using Butler.Library.WSContracts.Forecast;
using Butler.Library.WSContracts.Scripting;
using Butler.Library.WSContracts.Sequence;
using Butler.WSContracts;
using NUnit.Framework;

namespace Butler.Library.WSContracts.Tests
{
  [TestFixture]
  public class ProcessorDataTests
  {
    /// <summary>
    /// Writes the object to a memory stream, rewinds the stream to position 0 so the reader starts
    /// at the beginning, and reads a new object back.
    /// </summary>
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
    public void ProcessorDataCrossesTheWire()
    {
      SequenceEntry entry = new SequenceEntry { Period = new DelayData { Span = TimeSpan.FromSeconds(5) } };
      entry.PortSequences.Add(new PortData { ID = new WSIdentifier("Out1"), Value = "1" });
      SequenceData data = new SequenceData();
      data.Sequence.Add(entry);

      SequenceEntry copy = RoundTrip(data).Sequence[0];

      Assert.AreEqual(TimeSpan.FromSeconds(5), copy.Period.Span);
      Assert.AreEqual("Out1", copy.PortSequences[0].ID.HumanUniqueIdPart);
      // The identifier's UUID must survive the round trip unchanged rather than be made anew.
      Assert.AreEqual(entry.PortSequences[0].ID.UUID, copy.PortSequences[0].ID.UUID);
      Assert.AreEqual("1", copy.PortSequences[0].Value);

      LogicalScriptingData scripts = new LogicalScriptingData();
      scripts.PortScripts.Add(new PortScript(new WSIdentifier("Out1")) { Script = "return 1;" });
      Assert.AreEqual("return 1;", RoundTrip(scripts).PortScripts[0].Script);

      ForecastData forecast = new ForecastData { LocationName = "Bern" };
      forecast.ForecastedDays = new List<ForecastDay> { new ForecastDay { CustomText = "sunny", MaxTemperature = 20 } };
      ForecastData copyForecast = RoundTrip(forecast);
      Assert.AreEqual("Bern", copyForecast.LocationName);
      // UpdateInterval is never set here; the test expects 6.0 after the round trip.
      Assert.AreEqual(6.0, copyForecast.UpdateInterval);
      Assert.AreEqual("sunny", copyForecast.ForecastedDays[0].CustomText);
      Assert.AreEqual(20, copyForecast.ForecastedDays[0].MaxTemperature);
    }
  }
}
