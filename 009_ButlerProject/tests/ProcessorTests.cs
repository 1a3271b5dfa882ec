using System.Linq;
using Butler.Core.Localisation;
using Butler.Project.Application;
using Butler.Project.Data;
using Butler.Project.ServiceDescription;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Structure;
using Butler.WSContracts.TypeInfo;
using NUnit.Framework;

namespace Butler.Project.Tests
{
    [TestFixture]
    public class ProcessorTests
    {
        class Counter : AbstractProcessor
        {
            public Parameter<int> Limit;

            public Counter()
                : base("counter", null)
            {
                InDynamicPins.Add(typeof(bool));
            }

            protected override void BuildDefaultPorts()
            {
                Ports.Add(new Port<int>("count", this, PortDirection.OutPort));
            }

            protected override void BuildDefaultData()
            {
                Limit = new Parameter<int>("limit", this, new WSTypeInfo());
                Params.Parameters.Add(Limit);
            }

            public override void Process()
            {
            }
        }

        class Lamp : AbstractRealDevice
        {
            public RealDevicePortAndParameter<int> Dim;

            public Lamp(IHierarchy parent)
                : base("lamp", parent)
            {
                Dim = Build<int>("dim", new ResourceId("p"), new ResourceId("i"), new ResourceId("o"), new WSTypeInfo());
            }
        }

        [Test]
        public void ProcessorHasPortsParametersAndDynamicPorts()
        {
            var proc = new Counter();
            proc.CreateNewInstance();
            IProcess process = proc;

            Assert.AreEqual("counter.count", process.GetPorts().Single().WSObject.Identifier.HumanreadableUniqueId);
            Assert.AreSame(proc.Limit, process.GetParams().Single());

            Assert.IsTrue(proc.AddDynamicPort("flag", "a flag", PortDirection.InPort, typeof(bool)));
            Assert.IsFalse(proc.AddDynamicPort("number", "", PortDirection.InPort, typeof(int)));
            var port = (Port<bool>)proc.Ports.AllPorts.Last();
            Assert.AreEqual("flag", port.Description.Value);
            Assert.AreEqual(PortDirection.InPort, port.WSObject.Direction);

            proc.WriteParameter(proc.Limit.Identifier, "5");
            Assert.AreEqual(5, proc.ReadParameter(proc.Limit.Identifier));
        }

        [Test]
        public void RealDeviceBuildsPortPairAndParameterPerCommunicationObject()
        {
            var lamp = new Lamp(new Counter());
            var toLogic = new Port<int>("logic", null);
            lamp.Dim.OutPort.ConnectAndCreateNewDatabuffer(toLogic, "b");
            var fromLogic = new Port<int>("cmd", null);
            fromLogic.ConnectAndCreateNewDatabuffer(lamp.Dim.InPort, "c");

            CollectionAssert.AreEqual(new[] { "counter.lamp.dim.In", "counter.lamp.dim.Out" },
                lamp.Ports.AllPorts.Select(p => p.WSObject.Identifier.HumanreadableUniqueId));

            lamp.WriteParameter(lamp.Dim.Parameter.Identifier, "30");
            Assert.AreEqual(30, toLogic.Data);

            fromLogic.Change(70, false);
            lamp.Process();
            Assert.AreEqual(70, toLogic.Data);

            var device = new WSDevice("lamp", lamp, lamp);
            WSDeviceParameter param = device.DeviceParameters.Single();
            Assert.AreEqual("70", param.State);
            Assert.AreEqual(lamp.Dim.Parameter.Identifier.UUID, param.Identifier.UUID);
        }
    }
}
