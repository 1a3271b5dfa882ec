using System.Collections.Generic;

using Butler.Project.Data;

namespace Butler.Project.Application
{
    /// <summary>
    /// A running unit with ports and parameters
    /// </summary>
    public interface IProcess
    {
        List<AbstractParameter> GetParams();

        List<AbstractPort> GetPorts();
    }
}
