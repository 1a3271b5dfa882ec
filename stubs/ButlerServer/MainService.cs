// Plain stand-in for the butler server's runtime service: holds processors and their ports and keeps the
// values written to ports and parameters. No building, users or type library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Butler.WSContracts;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Processor;
using Butler.WSContracts.Service;
using Butler.WSContracts.Structure;
using Butler.WSContracts.TypeInfo;

namespace ButlerServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class MainService : IServer
    {
        private List<WSProcessor> mProcessors = new List<WSProcessor>();
        private List<WSPort> mPorts = new List<WSPort>();
        private Dictionary<string, string> mValues = new Dictionary<string, string>();

        public void Add(WSProcessor proc)
        {
            this.mProcessors.Add(proc);
            this.mPorts.AddRange(proc.Ports);
        }

        public int NProcessors()
        {
            return this.mProcessors.Count;
        }

        public List<WSIdentifier> ProcessorIds(int index, int count)
        {
            return this.mProcessors.Skip(index).Take(count).Select(p => p.Identifier).ToList();
        }

        public List<WSProcessor> Processors(List<WSIdentifier> ids)
        {
            return this.mProcessors.Where(p => ids.Any(i => i.UUID == p.Identifier.UUID)).ToList();
        }

        public int NPorts()
        {
            return this.mPorts.Count;
        }

        public List<WSIdentifier> PortIds(int index, int count)
        {
            return this.mPorts.Skip(index).Take(count).Select(p => p.Identifier).ToList();
        }

        public List<WSPort> Ports(List<WSIdentifier> ids)
        {
            return this.mPorts.Where(p => ids.Any(i => i.UUID == p.Identifier.UUID)).ToList();
        }

        public object ReadPort(WSIdentifier portID)
        {
            return this.Read(portID.UUID);
        }

        public void WritePort(WSIdentifier portID, string value)
        {
            this.mValues[portID.UUID] = value;
        }

        public void WritePorts(WSIdentifier[] portIDs, string[] value)
        {
            for (int i = 0; i < portIDs.Length; i++)
                this.WritePort(portIDs[i], value[i]);
        }

        public object ReadParameter(WSIdentifier moduleId, WSIdentifier parameterID)
        {
            return this.Read(moduleId.UUID + "/" + parameterID.UUID);
        }

        public void WriteParameter(WSIdentifier moduleId, WSIdentifier parameterID, string value)
        {
            this.mValues[moduleId.UUID + "/" + parameterID.UUID] = value;
        }

        public void WriteParameters(WSIdentifier[] moduleIds, WSIdentifier[] parameterID, string[] value)
        {
            for (int i = 0; i < moduleIds.Length; i++)
                this.WriteParameter(moduleIds[i], parameterID[i], value[i]);
        }

        public WSBuilding GetWSBuilding(string uid)
        {
            // no building structure in the stand-in
            return null;
        }

        public string GetWSUserID(string name, string pw)
        {
            // no users in the stand-in
            return null;
        }

        public WSAbstractType GetAbstractType(WSTypeInfo info)
        {
            // no type library in the stand-in
            return null;
        }

        private object Read(string key)
        {
            string value;
            return this.mValues.TryGetValue(key, out value) ? value : null;
        }
    }
}
