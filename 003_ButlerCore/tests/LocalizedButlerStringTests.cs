/*
 * Checks lookups of a LocalizedButlerString against the test resources. Manager and Language are
 * static, so each test sets them again, and every call to Manager.Add registers one more resource
 * manager, which is simply searched as well.
 */
using System.Resources;
using Butler.Core.Localisation;
using NUnit.Framework;

namespace Butler.Core.Tests
{
    [TestFixture]
    public class LocalizedButlerStringTests
    {
        [Test]
        public void GivesActiveLanguageAndFallsBackToDefault()
        {
            Manager.Add(new ResourceManager("Butler.Core.Tests.Texts", typeof(LocalizedButlerStringTests).Assembly));
            Language.Default = "en";
            Language.Active = "de";

            var text = new LocalizedButlerString(new ResourceId("Greeting"));

            Assert.AreEqual("Hallo", text.Value);
            // There is no French text, so the default language en gives Hello.
            Assert.AreEqual("Hello", text.GetValue("fr"));
            // The fallback text is not stored under fr in Values.
            Assert.IsFalse(text.Values.ContainsKey("fr"));
        }

        [Test]
        public void SpecificCultureFindsTheTextOfItsParentLanguage()
        {
            Manager.Add(new ResourceManager("Butler.Core.Tests.Texts", typeof(LocalizedButlerStringTests).Assembly));
            Language.Default = "en";
            // de-DE has no text of its own; the lookup climbs to the parent culture de and finds
            // Hallo.
            Language.Active = "de-DE";

            Assert.AreEqual("Hallo", new LocalizedButlerString(new ResourceId("Greeting")).Value);
        }
    }
}
