/*
 * Round-trips the WS contract objects through a DataContractSerializer in memory. Each test builds
 * a graph and serializes it through RoundTrip, then compares chosen fields of the copy with the
 * source. The graphs cover nested buildings with devices and users, processors, calendar profiles
 * and scenarios, forecast data and a bare enum value. The last two tests check the equality and
 * hashing rules of WSTypeInfo. The nested Desc and RealDevice types supply the description and
 * device data that the WS constructors take.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Forecast;
using Butler.WSContracts.Processor;
using Butler.WSContracts.Processor.Calender;
using Butler.WSContracts.Structure;
using Butler.WSContracts.TypeInfo;
using NUnit.Framework;

namespace Butler.WSContracts.Tests
{
	[TestFixture]
	public class ContractTests
	{
		/// <summary>
		/// Description source with a settable name and fixed help and vendor strings, so a test can
		/// change the name after a wrapper is built.
		/// </summary>
		class Desc : IDescription
		{
			public string Name;
			public string GetName { get { return Name; } }
			public string GetHelp { get { return "help"; } }
			public string GetVendor { get { return "vendor"; } }
		}

		/// <summary>
		/// Device source that always reports Dimmer, so the building test can check that the copied
		/// WSDevice carries that type.
		/// </summary>
		class RealDevice : IRealDevice
		{
			public WSIdentifier ModulID { get; set; }
			public List<WSDeviceParameter> DeviceParameters { get; set; }
			public DeviceType DeviceType { get { return DeviceType.Dimmer; } }
		}

		/// <summary>
		/// Writes obj with a serializer rooted at T and reads a new instance back from the same
		/// stream. The knownTypes are needed when T is object and the value is an enum.
		/// </summary>
		static T RoundTrip<T>(T obj, IEnumerable<Type> knownTypes = null)
		{
			DataContractSerializer dcs = new DataContractSerializer(typeof(T), knownTypes);
			using (MemoryStream ms = new MemoryStream())
			{
				dcs.WriteObject(ms, obj);
				// Rewinds the stream; without it ReadObject would start at the end of the written
				// data.
				ms.Position = 0;
				return (T)dcs.ReadObject(ms);
			}
		}

		[Test]
		public void BuildingWithDeviceCrossesTheWire()
		{
			WSDeviceParameter prm = new WSDeviceParameter(new WSIdentifier("Level"), new Desc { Name = "Level" });
			prm.State = "42";
			prm.TypeInfo = new WSTypeInfo(5, 1);
			RealDevice real = new RealDevice { ModulID = new WSIdentifier("Dimmer1"), DeviceParameters = new List<WSDeviceParameter> { prm } };
			WSDevice device = new WSDevice("Dimmer1", real, new Desc { Name = "Kitchen dimmer" });
			WSBuildingPart room = new WSBuildingPart("Kitchen") { TypeOfBuilding = BuildingPartType.Room };
			room.Devices.Add(device);
			room.UserGroups.Add(new WSUserGroup("Family") { Write = true });
			WSBuilding building = new WSBuilding("House") { Root = new WSBuildingPart("Root") };
			building.Root.BuildingParts.Add(room);

			// Only the building is serialized, so the room, device and parameter reach the copy
			// solely through the nested collections.
			WSBuildingPart copyRoom = RoundTrip(building).Root.BuildingParts[0];
			WSDevice copyDevice = copyRoom.Devices[0];

			Assert.AreEqual(BuildingPartType.Room, copyRoom.TypeOfBuilding);
			Assert.IsTrue(copyRoom.UserGroups[0].Write);
			Assert.AreEqual(DeviceType.Dimmer, copyDevice.DeviceType);
			Assert.AreEqual("Kitchen dimmer", copyDevice.Description.Name);
			Assert.AreEqual("42", copyDevice.DeviceParameters[0].State);
			// The parameter's identifier must keep the same UUID across the round trip.
			Assert.AreEqual(prm.Identifier.UUID, copyDevice.DeviceParameters[0].Identifier.UUID);
			Assert.AreEqual(5, copyDevice.DeviceParameters[0].TypeInfo.TypeId);

			WSUser user = new WSUser("u1", "anna", "pw");
			// The user refers to the group only by its identifier, and the copy must keep that
			// UUID.
			user.GroupIDs.Add(room.UserGroups[0].Identifier);
			WSUser copyUser = RoundTrip(user);
			Assert.AreEqual("anna", copyUser.UserName);
			Assert.AreEqual(room.UserGroups[0].Identifier.UUID, copyUser.GroupIDs[0].UUID);
		}

		[Test]
		public void ProcessorCrossesTheWire()
		{
			WSProcessor proc = new WSProcessor("Delay1");
			proc.Ports.Add(new WSPort("Out") { Direction = PortDirection.OutPort, DataType = new WSTypeInfo(1, 2) });
			proc.Parameters.Add(new WSParam("Span") { TypeInfo = new WSTypeInfo(7, 0) });
			WSUseCase uc = new WSUseCase { Available = true, WCFControlAssembly = "Butler.Library.GUI", ProcURL = "/Delay" };
			// GUIUseCase holds enum values; the test checks that Information is still contained
			// after the round trip.
			uc.GUIUseCase.Add(WSUseCase.Usecase.Information);
			proc.UseCase.Add(uc);

			WSProcessor copy = RoundTrip(proc);

			Assert.AreEqual(PortDirection.OutPort, copy.Ports[0].Direction);
			Assert.AreEqual(2, copy.Ports[0].DataType.SubtypeId);
			Assert.AreEqual(7, copy.Parameters[0].TypeInfo.TypeId);
			Assert.AreEqual("/Delay", copy.UseCase[0].ProcURL);
			Assert.IsTrue(copy.UseCase[0].GUIUseCase.Contains(WSUseCase.Usecase.Information));
		}

		[Test]
		public void CalendarCrossesTheWire()
		{
			WSDateRange range = new WSDateRange("Weekdays", "Mon-Fri") { StartTime = new DateTime(2020, 1, 1) };
			range.Weekdays.Add(DayOfWeek.Monday);
			WSProfile profile = new WSProfile("Profile0");
			profile.DateRanges.Add(range);
			// The scenario links to the range only through DateRangeID. Profile and scenario are
			// serialized separately, so the link survives as equal UUIDs.
			WSScenario scenario = new WSScenario { PortID = new WSIdentifier("Heating"), DefaultSwitchPoints = new WSScenarioSwitchPoints { DateRangeID = range.DateRangeID } };
			scenario.DefaultSwitchPoints.SwitchPoints.Add(new WSSwitchPoint(new DateTime(2020, 1, 1, 6, 30, 0), 21.5));

			WSDateRange copyRange = RoundTrip(profile).DateRanges[0];
			WSScenarioSwitchPoints copyPoints = RoundTrip(scenario).DefaultSwitchPoints;

			Assert.AreEqual(DayOfWeek.Monday, copyRange.Weekdays[0]);
			Assert.AreEqual(new DateTime(2020, 1, 1), copyRange.StartTime);
			Assert.AreEqual(range.DateRangeID.UUID, copyPoints.DateRangeID.UUID);
			Assert.AreEqual(21.5, copyPoints.SwitchPoints[0].Value);
			Assert.AreEqual(new DateTime(2020, 1, 1, 6, 30, 0), copyPoints.SwitchPoints[0].TimeStamp);
		}

		[Test]
		public void ForecastCrossesTheWire()
		{
			WSForecastData data = new WSForecastData();
			data.ForecastGeoData.WeatherStation = "Zurich";
			data.ForecastDays.Add(new WSForecastDay { MaxTemperature = 18, UVIndex = UVIndex.High6, MorningForecast = new WSForecastDayPart { Temperature = 9 } });

			WSForecastData copy = RoundTrip(data);

			Assert.AreEqual("Zurich", copy.ForecastGeoData.WeatherStation);
			Assert.AreEqual(18, copy.ForecastDays[0].MaxTemperature);
			Assert.AreEqual(UVIndex.High6, copy.ForecastDays[0].UVIndex);
			Assert.AreEqual(9, copy.ForecastDays[0].MorningForecast.Temperature);
		}

		[Test]
		public void EnumHelperKnownTypesCarryAMessageTypeAsObject()
		{
			// With object as the root type, the enum value can be written and read back only with
			// the known types returned by EnumHelper.GetKnownTypes, called here with null.
			object copy = RoundTrip<object>(ForecastMessageType.SnowDepth, EnumHelper.GetKnownTypes(null));
			Assert.AreEqual(ForecastMessageType.SnowDepth, copy);
		}

		[Test]
		public void DescriptionReadsLiveAndKeepsItsValueOnTheClient()
		{
			Desc desc = new Desc { Name = "Old" };
			// The wrapper reads Name from its source when asked, not at construction. After the
			// rename, both the wrapper and its serialized copy give New; the copy has no source
			// and keeps the serialized value.
			WSDescription wsDesc = new WSDescription(desc);
			desc.Name = "New";
			Assert.AreEqual("New", wsDesc.Name);
			Assert.AreEqual("New", RoundTrip(wsDesc).Name);
		}

		[Test]
		public void TypeInfoUnknownMainTypeMatchesAnySubtype()
		{
			// Main type 0 matches any subtype, so (0,3) equals (0,9). With a nonzero main type
			// both ids must match, so (4,3) differs from (4,9) and from (5,3).
			Assert.IsTrue(new WSTypeInfo(0, 3).Equals(new WSTypeInfo(0, 9)));
			Assert.IsTrue(new WSTypeInfo(4, 3).Equals(new WSTypeInfo(4, 3)));
			Assert.IsFalse(new WSTypeInfo(4, 3).Equals(new WSTypeInfo(4, 9)));
			Assert.IsFalse(new WSTypeInfo(4, 3).Equals(new WSTypeInfo(5, 3)));
		}

		[Test]
		public void EqualTypeInfosMeetInASet()
		{
			// Lookup goes through the hash code first, so (0,7) can find (0,1) only if the hash of
			// main type 0 ignores the subtype.
			HashSet<WSTypeInfo> set = new HashSet<WSTypeInfo> { new WSTypeInfo(4, 3), new WSTypeInfo(0, 1) };
			Assert.IsTrue(set.Contains(new WSTypeInfo(4, 3)));
			Assert.IsTrue(set.Contains(new WSTypeInfo(0, 7)));
		}
	}
}
