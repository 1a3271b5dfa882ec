using Butler.Core.ErrorHandling;
using Butler.Core.Localisation;
using Butler.Project.Data;
using Butler.Project.TypeInfo;
using Butler.WSContracts.TypeInfo;
using NUnit.Framework;

namespace Butler.Project.Tests
{
    [TestFixture]
    public class TypeTests
    {
        [Test]
        public void ParserMapsDisplayTextsToKeysAndRejectsBadText()
        {
            var type = new MainWithAllSubtypes();
            type.Main.Id = 901;
            var sub = new Subtype { Id = 1, IsDiscret = true };
            sub.LookupTable.Add("0", new LocalizedButlerString { Value = "Off" });
            sub.LookupTable.Add("1", new LocalizedButlerString { Value = "On" });
            type.Subtypes.Add(1, sub);
            TypeBroker.Instance.Add(type);

            var parser = new Parser<int>(new WSTypeInfo(901, 1));
            Assert.AreEqual(1, parser.Parse("On"));
            Assert.AreEqual(0, parser.Parse("0"));
            Assert.Throws<ButlerException>(() => parser.Parse("Dim"));
            Assert.Throws<ButlerException>(() => new Parser<bool>(new WSTypeInfo()).Parse("maybe"));
            Assert.AreEqual(-2.5, new Parser<double>(new WSTypeInfo(901, 7)).Parse("-2.5"));
        }

        [Test]
        public void DataIdStampsIncreaseAcrossAllValues()
        {
            var a = new DataId();
            var b = new DataId();
            a.Update();
            b.Update();
            Assert.IsTrue(b.Newer(a));
            a.Update();
            Assert.IsTrue(a.Newer(b));
            Assert.IsFalse(new DataId().Newer(b));
        }
    }
}
