/*
 * Checks how WSIdentifier builds HumanreadableUniqueId from the path its RequestParentId handler
 * returns: joined to its own name with a dot, or with no dot when that path is empty.
 */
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

		[Test]
		public void HumanreadableUniqueIdUnderAnEmptyParentPathHasNoDot()
		{
			WSIdentifier id = new WSIdentifier("House");
			id.RequestParentId += () => "";
			Assert.AreEqual("House", id.HumanreadableUniqueId);
		}
	}
}
