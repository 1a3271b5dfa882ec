/*
 * The untyped face of a port, so processors, managers and the server handle ports of any data type
 * alike. Port<T> fills it in.
 */
using System;
using System.Collections.Generic;

using Butler.Project.ServiceDescription;
using Butler.WSContracts.Communication;

namespace Butler.Project.Data
{
    [Serializable]
    public abstract class AbstractPort : Descriptor<WSPort>
    {
        protected AbstractPort(string humanId, IHierarchy parent)
            : base(humanId, parent, s => new WSPort(s))
        {
        }

        /// <summary>
        /// Marks a port whose values originate here (e.g. a device's out port)
        /// </summary>
        public bool IsRoot { get; set; }

        public abstract List<AbstractDataBuffer> AbstractDataBuffer { get; }

        public abstract void ExChangeUntypedDataBuffer(List<AbstractDataBuffer> newDataBuffer);

        public abstract object UntypedData { get; }

        public abstract void ChangeUntyped(object data, bool isRoot);

        public abstract void ChangeRoot(string data, bool isRoot);

        public abstract void Change(string strVal, bool isRoot, AbstractPort source);

        public abstract void Change(string strVal, bool isRoot);

        public abstract AbstractDataBuffer AttachNewDatabuffer(string name);

        public abstract void ConnectAndCreateNewDatabuffer(AbstractPort connectedPort, string newBufferName);

        public abstract void ConnectToDataBuffer(AbstractPort connectedPort, int id);

        public abstract void DisconnectFromDataBuffer(int id);
    }
}
