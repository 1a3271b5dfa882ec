/*
 * The ports of a processor, or the ports linked to a data buffer.
 */
using System;
using System.Collections.Generic;

namespace Butler.Project.Data
{
    [Serializable]
    public class PortManager
    {
        public PortManager(object owner)
        {
            Owner = owner;
            AllPorts = new List<AbstractPort>();
        }

        public object Owner { get; private set; }

        public List<AbstractPort> AllPorts { get; private set; }

        public void Add(AbstractPort port)
        {
            AllPorts.Add(port);
        }

        public void Remove(AbstractPort port)
        {
            AllPorts.Remove(port);
        }
    }
}
