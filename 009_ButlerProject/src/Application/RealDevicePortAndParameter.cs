/*
 * One communication object of a real device: the in port takes values from the logic, the out
 * port gives the object's values to the logic, and the parameter holds its state for the clients.
 * A new parameter value goes out through the out port; Process takes a value that arrived at the
 * in port since the last run into the parameter.
 */
using System;
using System.Linq;

using Butler.Project.Data;
using Butler.WSContracts.TypeInfo;

namespace Butler.Project.Application
{
    [Serializable]
    public class RealDevicePortAndParameter<T> : AbstractRealDevicePortAndParameter
    {
        private ulong mInDataId;

        public RealDevicePortAndParameter(WSTypeInfo info)
        {
            TypeInfo = info;
        }

        public WSTypeInfo TypeInfo { get; private set; }

        public Port<T> InPort { get; set; }

        public Port<T> OutPort { get; set; }

        public bool InVisible { get; set; }

        public bool OutVisible { get; set; }

        public Parameter<T> Parameter { get; set; }

        public override AbstractParameter AbstractParameter
        {
            get { return Parameter; }
        }

        public void OnValueChanged(T value)
        {
            OutPort.Change(value, OutPort.IsRoot);
        }

        public override void Process()
        {
            if (InPort.DataBuffer.Count == 0)
            {
                return;
            }

            ulong newest = InPort.DataBuffer.Max(db => db.DataId.Id);
            if (newest > mInDataId)
            {
                mInDataId = newest;
                Parameter.Value = InPort.Data;
            }
        }

        public override void Dispose()
        {
            Parameter.ParameterValueChanged -= OnValueChanged;
        }
    }
}
