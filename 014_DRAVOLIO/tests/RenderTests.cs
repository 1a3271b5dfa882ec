using NUnit.Framework;
using DRAVOLIO.XTrace.Rendering;

namespace DRAVOLIO.Tests
{
	[TestFixture]
	public class RenderTests
	{
		[Test]
		public void NamedObjectRendersAsNameTypeAndValue()
		{
			string text = new Render("door", "open").SetMessage("state").ToString();
			Assert.AreEqual("state\r\ndoor (String) = \"open\"", text);
		}
	}
}
