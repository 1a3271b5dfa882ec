/*
 * NUnit tests for the document managers other than the channel specification: device categories,
 * ETS device parameters, channel evaluations, both project-file versions and the XRoot dispatcher.
 * Each test writes a minimal document to a temporary file and loads it through its manager. Where
 * saving is covered, the test saves to a file and loads it again to compare. The aliases V1 and V2
 * keep the two project-file type sets apart, because both define DataBufferType and TypeType.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Butler.Channels.LinqToXSD;
using Butler.Channels.Xml;
using Butler.Channels.Xml.ChannelEvaluation;
using Microsoft.Xml.Schema.Linq;
using NUnit.Framework;
using V1 = Butler.ProjectFile.V1.Xml;
using V2 = Butler.ProjectFile.V2.Xml;

namespace Butler.Tests
{
	[TestFixture]
	public class DocumentsTests
	{
		static string WriteTemp(string xml)
		{
			// Reuses the file helper of ChannelsManagerTests, so both classes write temporary XML
			// the same way.
			return ChannelsManagerTests.WriteTemp(xml);
		}

		[Test]
		public void FindsADeviceCategory()
		{
			DeviceCategoryManager manager = DeviceCategoryManager.Load(WriteTemp("<Manufacturers xmlns='http://butler.com/DeviceCategory.xsd'><Manufacturer name='Acme'><ProductCategories>"
				+ "<Category catalogEntryFamilyName='Actuators' productCategory='Light'><SubCategories><SubCategory catalogEntryName='Dimmer' subCategory='Dimming'/></SubCategories></Category>"
				+ "</ProductCategories></Manufacturer></Manufacturers>"));
			// A category is found by manufacturer name, catalog family name and entry name. Here
			// the triple yields Light and Dimming, while an entry name with no matching
			// SubCategory gives null.
			FlatDeviceCategory category = manager.FindCategory("Acme", "Actuators", "Dimmer");
			Assert.AreEqual("Light/Dimming", category.MainCategory + "/" + category.SubCategory);
			Assert.IsNull(manager.FindCategory("Acme", "Actuators", "Switch"));
		}

		[Test]
		public void FindsEtsParametersAndCommunicationObjects()
		{
			// The same attribute text is appended to every Parameter, and likewise to the
			// CommunicationObject, so the elements differ only in key and text.
			const string parameter = " name='n' function='f' desc='' defaultvalue='0' parentparametervalue='' displayorder='1' ispageparam='false' isdownloadparam='true' highaccess='' lowaccess=''";
			const string communicationObject = " number='0' uniquenumber='1' name='n' function='f' parentparametervalue='' datatypelength='1' read='false' write='true' communication='true' transmission='false'";
			ParameterManager manager = ParameterManager.Load(WriteTemp("<Device xmlns='http://butler.com/ETSDom.xsd' key='D1' name='Dimmer' description='' classification='' manufacturer='Acme' sn='1'><CatalogEntries/>"
				+ "<Applications><Application key='A1' name='App'><TopLevelParameters/><TopLevelCommunicationObjects/><Parameters><Parameter key='P1' text='Speed'" + parameter + "/><Parameter key='P2' text='Mode'" + parameter + "/></Parameters>"
				+ "<CommunicationObjects><CommunicationObject key='C1' text='Switch'" + communicationObject + "/></CommunicationObjects></Application></Applications></Device>"));
			Assert.AreEqual("Mode", manager.FindParameterByKey("A1", "P2").text);
			Assert.AreEqual("Switch", manager.FindCommunicationObjectByKey("A1", "C1").text);
			// P1 exists only under application A1, so asking for it under A2 gives null.
			Assert.IsNull(manager.FindParameterByKey("A2", "P1"));
		}

		[Test]
		public void NewApplicationOfAChannelEvaluationIsSavedAsApplication()
		{
			ChannelEvaluationManager manager = ChannelEvaluationManager.Load(WriteTemp("<ChannelEvaluation xmlns='http://butler.com/ChannelEvaluation.xsd'>"
				+ "<Device key='D1' name='Dimmer' classification='' manufacturer='Acme' sn='1'><Applications/></Device></ChannelEvaluation>"));
			// The new Application gets an empty Setups child before it is added to the loaded
			// document.
			manager.ChannelEvaluation.Device.Applications.Application.Add(new ApplicationType { key = "A1", name = "App", Setups = new ApplicationType.SetupsLocalType() });
			// WriteTemp with an empty string only supplies a fresh file path to save into.
			string saved = WriteTemp("");
			manager.ChannelEvaluation.Save(saved);
			Assert.AreEqual("App", ChannelEvaluationManager.Load(saved).ChannelEvaluation.Device.Applications.Application.Single().name);
		}

		static string Project(string version, string knxDeviceGuis, string dataBuffers)
		{
			// The version string goes both into the namespace, ProjectFileV1.xsd or
			// ProjectFileV2.xsd, and into the version attribute. knxDeviceGuis and dataBuffers are
			// spliced in at the two places where the callers differ.
			return "<BLD xmlns='http://butler.com/ProjectFileV" + version + ".xsd' version='" + version + "'><Properties><Communication commType='' ip='' routerNumber='0'/>"
				+ "<Redundancy MasterGroupAddress='' SlaveGroupAddress='' CheckTime='0'/><GroupAddressGeneration><MainGroup address='0'/></GroupAddressGeneration></Properties>"
				+ "<EIB name='' modified=''><MainGroups/><Devices/><DeviceTemplates/><Areas/></EIB><KNXPorts/><ProcessorGUIs/><GroupAddressGUIs/><RealDeviceGUIs/>"
				+ "<BuildingStructure type='' uuid=''><Name/><Help/><Vendor/><ButlerObject id='' uuid='' human=''/><KnxDevices modified='0'/>" + knxDeviceGuis
				+ "<LogicDevices/><GroupAddressGUIs/><BuildingParts/></BuildingStructure>" + dataBuffers + "</BLD>";
		}

		[Test]
		public void ProjectFileV1IsLoadedEditedAndSaved()
		{
			// The V1 project is built with a KnxDeviceGUIs element and an empty DataBuffers; the
			// new buffer is added in memory, saved to a second file and read back.
			ProjectFileV1Manager manager = ProjectFileV1Manager.Load(WriteTemp(Project("1", "<KnxDeviceGUIs/>", "<DataBuffers/>")));
			V1.DataBufferType buffer = new V1.DataBufferType();
			buffer.ButlerObject = new V1.ButlerObjectType { id = "1", uuid = "u1", human = "Temperature" };
			buffer.Type = new V1.TypeType { type = "System.Double", assembly = "mscorlib" };
			manager.Project.DataBuffers.DataBuffer.Add(buffer);
			string saved = WriteTemp("");
			manager.Project.Save(saved);
			V1.DataBufferType loaded = ProjectFileV1Manager.Load(saved).Project.DataBuffers.DataBuffer.Single();
			Assert.AreEqual("Temperature", loaded.ButlerObject.human);
			Assert.AreEqual("System.Double", loaded.Type.type);
		}

		[Test]
		public void ProjectFileV2IsLoadedEditedAndSavedButRefusesV1()
		{
			// The V2 project is built with no KnxDeviceGUIs element and one DataBuffer without a
			// Type. The test adds a Type, saves over the same file and reloads it.
			string v2 = WriteTemp(Project("2", "", "<DataBuffers><DataBuffer><ButlerObject id='1' uuid='u1' human='Temperature'/></DataBuffer></DataBuffers>"));
			ProjectFileManager manager = ProjectFileManager.Load(v2);
			manager.Project.DataBuffers.DataBuffer[0].Type = new V2.TypeType { type = "System.Double", assembly = "mscorlib" };
			manager.Project.Save(v2);
			Assert.AreEqual("System.Double", ProjectFileManager.Load(v2).Project.DataBuffers.DataBuffer[0].Type.type);
			// A document in the V1 namespace is rejected by the V2 manager with
			// LinqToXsdException.
			Assert.Throws<LinqToXsdException>(() => ProjectFileManager.Load(WriteTemp("<BLD xmlns='http://butler.com/ProjectFileV1.xsd'/>")));
		}

		[Test]
		public void XRootTypesAnyKnownRootByItsElement()
		{
			Assert.IsNotNull(XRoot.Parse("<BLD xmlns='http://butler.com/ProjectFileV1.xsd'/>").BLD);
			// Both project roots are named BLD, so the V2 root is exposed as BLD1; the namespace
			// decides which property is filled.
			Assert.IsNotNull(XRoot.Parse("<BLD xmlns='http://butler.com/ProjectFileV2.xsd'/>").BLD1);
			XRoot rdm = XRoot.Parse("<RDM xmlns='http://butler.com/RealDeviceTemplate.xsd'><Template key='T1' appProgKey='A1' name='Lamp' visible='true' rate='1'/></RDM>");
			Assert.AreEqual("Lamp", rdm.RDM.Template.Single().name);
			// A root element in no known namespace throws LinqToXsdException.
			Assert.Throws<LinqToXsdException>(() => XRoot.Parse("<Unknown/>"));
		}
	}
}
