/*
 * Checks that each of the three loaders rejects a document that lacks a required element with an
 * XmlSchemaValidationException: an empty channels specification, a manufacturer entry that has
 * only attributes, and a device that has only attributes.
 */
using System.Xml.Schema;
using Butler.Channels.LinqToXSD;
using NUnit.Framework;

namespace Butler.Tests
{
	[TestFixture]
	public class RequiredElementsTests
	{
		[Test]
		public void MissingRequiredElementIsASchemaError()
		{
			Assert.Throws<XmlSchemaValidationException>(() => ChannelsManager.Load(ChannelsManagerTests.WriteTemp("<ButlerEasySpecification xmlns='http://butler.com/Channels.xsd'/>")));
			Assert.Throws<XmlSchemaValidationException>(() => ManufacturerManager.Load(ChannelsManagerTests.WriteTemp(ProviderTests.Manufacturers("<Manufacturer key='M-1' name='Acme' id='1' desc=''/>"))));
			Assert.Throws<XmlSchemaValidationException>(() => ParameterManager.Load(ChannelsManagerTests.WriteTemp("<Device xmlns='http://butler.com/ETSDom.xsd' key='D1' name='Dimmer' description='' classification='' manufacturer='Acme' sn='1'/>")));
		}
	}
}
