/*
 * One communication object of a real device: its ports and its parameter, seen untyped.
 */
using System;

namespace Butler.Project.Application
{
    [Serializable]
    public abstract class AbstractRealDevicePortAndParameter
    {
        public abstract AbstractParameter AbstractParameter { get; }

        public abstract void Process();

        public abstract void Dispose();
    }
}
