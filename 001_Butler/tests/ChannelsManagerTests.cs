/*
 * NUnit tests for loading the channel specification. They cover finding channels and data points
 * by ID, filtering Language entries by xml:lang while the file is read, releasing the file after a
 * filtered load, and sending schema validation errors either to a handler or to an exception. Each
 * test writes its XML to a fresh temporary file through WriteTemp, which the other test classes
 * reuse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Schema;
using Butler.Channels.Xml.Channels;
using Butler.Channels.LinqToXSD;
using NUnit.Framework;

namespace Butler.Tests
{
	[TestFixture]
	public class ChannelsManagerTests
	{
		internal static string WriteTemp(string xml)
		{
			// GetTempFileName already creates an empty file with a unique name; the XML then
			// overwrites it.
			string path = Path.GetTempFileName();
			File.WriteAllText(path, xml);
			return path;
		}

		const string Spec = @"<ButlerEasySpecification xmlns='http://butler.com/Channels.xsd'>
<Channels>
 <Channel Name='Switch' ID='1' Classification='Actor'><Human/><Help/><FBList><FB Index='0' ID='7' DPName='On' DPAbbr='S' MainCC='Switch'/></FBList></Channel>
 <Channel Name='Dimmer' ID='2' Classification='Actor'><Human/><Help/><FBList><FB Index='0' ID='7' DPName='Off' DPAbbr='S' MainCC='Switch'/><FB Index='1' ID='7' DPName='On' DPAbbr='S' MainCC='Switch'/></FBList></Channel>
</Channels>
<FunctionalBlocks><FunctionalBlock Name='Lamp' ID='7'><DataPoint Name='On' Access='R' DPTID='1.001' Abbr='S'/><DataPoint Name='Off' Access='R' DPTID='1.001' Abbr='S'/></FunctionalBlock></FunctionalBlocks>
<ConnectionCodes/>
</ButlerEasySpecification>";

		[Test]
		public void LoadsAFileAndFindsAChannelById()
		{
			ChannelsManager manager = ChannelsManager.Load(WriteTemp(Spec));
			// Spec defines only channels 1 and 2, so ID 2 finds Dimmer and ID 3 returns null.
			Assert.AreEqual("Dimmer", manager.FindChannel(2).Name);
			Assert.IsNull(manager.FindChannel(3));
		}

		[Test]
		public void LanguageFilterKeepsTheNodeAfterASkippedElement()
		{
			// Help holds only a German entry, so the en filter empties it. The assertions check
			// that FBList, the element after Help, is still read in full.
			string file = WriteTemp("<ButlerEasySpecification xmlns='http://butler.com/Channels.xsd'><Channels>"
				+ "<Channel Name='Switch' ID='1' Classification='Actor'><Human><Language value='Schalter' xml:lang='de'/><Language value='Switch' xml:lang='en'/></Human>"
				+ "<Help><Language value='Hilfe' xml:lang='de'/></Help><FBList><FB Index='0' ID='7' DPName='On' DPAbbr='S' MainCC='Switch'/></FBList></Channel>"
				+ "</Channels><FunctionalBlocks/><ConnectionCodes/></ButlerEasySpecification>");
			List<string> messages = new List<string>();
			ChannelType channel = ChannelsManager.LoadFiltered(file, "en", (sender, e) => messages.Add(e.Message)).FindChannel(1);
			CollectionAssert.IsEmpty(messages);
			Assert.AreEqual("Switch", channel.Human.Language.Single().value);
			Assert.AreEqual(1, channel.FBList.FB.Count);
		}

		[Test]
		public void LoadFilteredLeavesTheFileFreeToWrite()
		{
			string file = WriteTemp(Spec);
			ChannelsManager.LoadFiltered(file, "en");
			// Writing the same file again succeeds only if LoadFiltered has closed its reader.
			File.WriteAllText(file, Spec);
		}

		[Test]
		public void LanguageFilterNeedsAtLeastOneLanguage()
		{
			// A null language array and an empty one are both rejected with ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => XmlLangFilterTextReader.Create("any.xml", (string[])null));
			Assert.Throws<ArgumentNullException>(() => XmlLangFilterTextReader.Create("any.xml", new string[0]));
		}

		[Test]
		public void EmbeddedSpecificationResolvesDataPointsInFbOrder()
		{
			// Load with no path uses the built-in specification. Channel 1 must yield its data
			// points in the order of its FB list.
			ChannelsManager manager = ChannelsManager.Load();
			DataPointType[] points = manager.FindDataPoints(manager.FindChannel(1));
			CollectionAssert.AreEqual(new[] { "Switch", "Status" }, points.Select(p => p.Name).ToArray());
		}

		[Test]
		public void SchemaErrorsReachTheHandlerOrThrow()
		{
			// string.Replace changes every match, and both channels contain this pattern, so both
			// Channel elements lose Classification. That gives exactly two handler messages;
			// without a handler, the same file throws.
			string file = WriteTemp(Spec.Replace(" Classification='Actor'><Human/>", "><Human/>"));
			List<string> messages = new List<string>();
			ChannelsManager.Load(file, (sender, e) => messages.Add(e.Message));
			Assert.AreEqual(2, messages.Count);
			Assert.Throws<XmlSchemaValidationException>(() => ChannelsManager.Load(file));
		}
	}
}
