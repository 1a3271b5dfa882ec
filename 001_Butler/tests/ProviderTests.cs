/*
 * NUnit tests for the service configuration and the manufacturer catalogue. One test builds a
 * directory with a manufacturer file, a real-device template and a config that maps services to
 * providers. It then creates the configured provider from its type name through GeneralFactory and
 * queries it as a template manager. The other tests check the factory on a framework type, the
 * manufacturer lookups, and the handling of duplicate manufacturer keys. Device, Manufacturer and
 * Manufacturers assemble the catalogue XML from a few values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Butler.Channels.LinqToXSD;
using Butler.Channels.LinqToXSD.Helper;
using Butler.Channels.LinqToXSD.Interface;
using Butler.Channels.Xml.Config;
using NUnit.Framework;

namespace Butler.Tests
{
	[TestFixture]
	public class ProviderTests
	{
		internal static string Device(string key, string butlerKey, string text, string orderNumber)
		{
			// key fills both the device key and its name, and text fills both name and text of the
			// CatalogEntry, whose key is C plus the device key; D1 gives CD1.
			return string.Format("<Device key='{0}' butlerkey='{1}' name='{0}' symbol='' sn='' versionnumber='1' hasappprogram='true' hasindividualaddress='true'"
				+ " haspeiprogramm='false' isaccessory='false' iscable='false' ischoke='false' iscoupler='false' isplrepeater='false' isplsignalfilter='false'"
				+ " ispowersupply='false' isregistered='true'><CatalogEntry key='C{0}' name='{2}' text='{2}' ordernumber='{3}' desc=''/></Device>",
				key, butlerKey, text, orderNumber);
		}

		internal static string Manufacturers(params string[] manufacturers)
		{
			return "<Manufacturers xmlns='http://butler.com/Manufacturer.xsd'>" + string.Concat(manufacturers) + "</Manufacturers>";
		}

		internal static string Manufacturer(string key, string name, int id, params string[] devices)
		{
			return string.Format("<Manufacturer key='{0}' name='{1}' id='{2}' desc=''><Devices>{3}</Devices></Manufacturer>", key, name, id, string.Concat(devices));
		}

		[Test]
		public void ConfiguredProviderIsCreatedAndServesTemplatesAndManufacturers()
		{
			// A random folder under the temp path keeps each run's files apart.
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "RealDeviceTemplates", "Acme"));
			File.WriteAllText(Path.Combine(dir, "Manufacturers.xml"), Manufacturers(Manufacturer("M-1", "Acme", 1, Device("D1", "B1", "Lamp actuator", "AB-1"))));
			File.WriteAllText(Path.Combine(dir, "RealDeviceTemplates", "Acme", "D1.xml"), "<RDM xmlns='http://butler.com/RealDeviceTemplate.xsd'>"
				+ "<Template key='T1' appProgKey='A1' name='Lamp' visible='true' rate='1'><Human><Language value='Lampe' xml:lang='de'/><Language value='Lamp' xml:lang='en'/></Human>"
				+ "<KnxDevice name='' manufacturer='' appProg=''><Ports/><Parameters/></KnxDevice><Channels/></Template></RDM>");
			string config = Path.Combine(dir, "Config.xml");
			// Storage maps to provider Db and Templates to Files. Only Files names a provider type
			// and carries the BaseURI and ManufacturerFile parameters.
			File.WriteAllText(config, "<ServiceLayer xmlns='http://butler.com/Config.xsd'>"
				+ "<Services><Service name='Storage' provider='Db'/><Service name='Templates' provider='Files'/></Services>"
				+ "<Providers><Provider name='Db' type='None'/><Provider name='Files' type='Butler.Channels.LinqToXSD.Provider.RealDeviceTemplateFileProvider'>"
				+ "<Parameter key='BaseURI' value='" + new System.Uri(dir + "/").AbsoluteUri + "'/><Parameter key='ManufacturerFile' value='Manufacturers.xml'/>"
				+ "</Provider></Providers></ServiceLayer>");

			// Asks the config which provider serves Templates, creates that type by name from the
			// Butler assembly, passes its raw Provider element to Initialize, and then casts it to
			// ITemplateManager.
			ProviderType configured = ConfigManager.Load(config).GetProviderForService("Templates");
			IProvider provider = (IProvider)GeneralFactory.Create("Butler", configured.type, null, "IProvider");
			provider.Initialize(configured.Untyped);
			ITemplateManager templates = (ITemplateManager)provider;

			Assert.AreEqual("Acme", templates.ManufacturerManager.FindManufacturerByKey("M-1").name);
			// The template file sits at RealDeviceTemplates/Acme/D1.xml. Looking up Acme and D1
			// loads it, while D2 has no file and gives null.
			RealDeviceTemplateManager rdm = templates.RealDeviceTemplates("Acme", "D1");
			Assert.AreEqual("Lamp", RealDeviceTemplateManager.FindLanguageText(rdm.RealDeviceMapping.Template[0].Human, "en"));
			Assert.IsNull(templates.RealDeviceTemplates("Acme", "D2"));
			// A service missing from the config yields null rather than an exception.
			Assert.IsNull(ConfigManager.Load(config).GetProviderForService("Mail"));
		}

		[Test]
		public void FactoryResolvesTheTypeInTheNamedAssembly()
		{
			Assert.IsInstanceOf<NameTable>(GeneralFactory.Create("System.Xml", "System.Xml.NameTable", null, null));
		}

		[Test]
		public void ManufacturerLookups()
		{
			// Acme has D1 and D2, and Bolt has its own D1, so ETS key D1 is shared by two
			// manufacturers.
			string file = ChannelsManagerTests.WriteTemp(Manufacturers(
				Manufacturer("M-1", "Acme", 1, Device("D1", "B1", "Lamp actuator", "AB-1"), Device("D2", "B2", "Blind actuator", "AB-2")),
				Manufacturer("M-2", "Bolt", 2, Device("D1", "B3", "Lamp dimmer", "XY-1"))));
			ManufacturerManager manager = ManufacturerManager.Load(file);

			Assert.AreEqual("M-2", manager.FindManufacturerByName("Bolt").key);
			Assert.AreEqual(2, manager.FindManufacturerByID(2).id);
			Assert.IsNull(manager.FindManufacturerByKey("M-3"));
			Assert.AreEqual("B3", manager.FindDeviceByETSKey("Bolt", "D1").butlerkey);
			// Results for a shared ETS key come back in document order, Acme first and then Bolt.
			CollectionAssert.AreEqual(new[] { "Acme", "Bolt" }, manager.FindDevicesByETSKey("D1").Select(d => d.ManufacturerName).ToArray());
			// Order numbers AB-1 and AB-2 both match "ab-", so the search ignores case and matches
			// part of the number.
			CollectionAssert.AreEqual(new[] { "D1", "D2" }, manager.FindDevicesByOrderNumber("ab-").Select(d => d.DeviceKey).ToArray());
			// Scoped to Bolt, "1" matches only XY-1; Acme's AB-1 lies outside that scope.
			Assert.AreEqual("XY-1", manager.FindDevicesByOrderNumber("Bolt", "1").Single().OrderNumber);
			// LAMP matches Lamp actuator and Lamp dimmer across both manufacturers, again ignoring
			// case.
			CollectionAssert.AreEqual(new[] { "B1", "B3" }, manager.FindDevicesByLocalText("LAMP").Select(d => d.ButlerKey).ToArray());
			// "act" matches both Acme devices, and Last picks the later one in the file.
			Assert.AreEqual("Blind actuator", manager.FindDevicesByLocalText("Acme", "act").Last().Text);
		}

		[Test]
		public void DuplicateManufacturerKeysAreReportedOrThrown()
		{
			// Two manufacturers share key M-1. With a handler, the duplicate becomes one message;
			// without a handler, loading throws.
			string file = ChannelsManagerTests.WriteTemp(Manufacturers(Manufacturer("M-1", "Acme", 1), Manufacturer("M-1", "Bolt", 2)));
			List<string> messages = new List<string>();
			ManufacturerManager.Load(file, (sender, e) => messages.Add(e.Message));
			CollectionAssert.AreEqual(new[] { "Manufacturer key attribute is not unique" }, messages);
			Assert.Throws<Microsoft.Xml.Schema.Linq.LinqToXsdException>(() => ManufacturerManager.Load(file));
		}
	}
}
