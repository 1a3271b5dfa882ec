using NUnit.Framework;

namespace Butler.WSContracts.Tests
{
	[TestFixture]
	public class WSIdentifierTests
	{
		[Test]
		public void HumanreadableUniqueIdJoinsParentPathWithDot()
		{
			WSIdentifier id = new WSIdentifier("Lamp");
			id.RequestParentId += () => "House.Kitchen";
			Assert.AreEqual("House.Kitchen.Lamp", id.HumanreadableUniqueId);
		}
	}
}
