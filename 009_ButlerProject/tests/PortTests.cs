using System.Collections.Generic;
using Butler.Project.Data;
using Butler.WSContracts.Communication;
using Butler.WSContracts.TypeInfo;
using NUnit.Framework;

namespace Butler.Project.Tests
{
    [TestFixture]
    public class PortTests
    {
        class ListeningPort<T> : Port<T>
        {
            public List<T> Heard = new List<T>();

            public ListeningPort(string id)
                : base(id, null, PortDirection.InPort, new WSTypeInfo(), true)
            {
            }

            protected override void OnDataBufferDataChanged(DataBuffer<T> db)
            {
                Heard.Add(db.Data);
            }
        }

        [Test]
        public void TextReachesEveryLinkedBufferParsedAndOnlyOthersHearIt()
        {
            var a = new ListeningPort<int>("a");
            var b = new ListeningPort<int>("b");
            a.ConnectAndCreateNewDatabuffer(b, "ab");
            a.AttachNewDatabuffer("own");

            a.Change("42", false);

            Assert.AreEqual(42, b.Data);
            Assert.AreEqual(new[] { 42, 42 }, new[] { a.DataBuffer[0].Data, a.DataBuffer[1].Data });
            Assert.AreEqual(new[] { 42 }, b.Heard);
            Assert.IsEmpty(a.Heard);
            Assert.AreEqual("a.ab", a.DataBuffer[0].Id.HumanreadableUniqueId);
        }

        [Test]
        public void ReadReturnsTheNewestStampedBuffer()
        {
            var reader = new Port<double>("r", null);
            var first = new Port<double>("w1", null);
            var second = new Port<double>("w2", null);
            first.ConnectAndCreateNewDatabuffer(reader, "1");
            second.ConnectAndCreateNewDatabuffer(reader, "2");

            second.Change(2.5, false);
            first.Change(1.5, false);
            Assert.AreEqual(1.5, reader.Data);

            second.Change("3.5", false);
            Assert.AreEqual(3.5, reader.Data);
        }
    }
}
