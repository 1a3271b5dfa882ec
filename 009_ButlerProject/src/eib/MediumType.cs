using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// A bus medium a device can work on (e.g. twisted pair, powerline), known by its name
    /// </summary>
    [Serializable]
    public class MediumType : Descriptor
    {
    }
}
