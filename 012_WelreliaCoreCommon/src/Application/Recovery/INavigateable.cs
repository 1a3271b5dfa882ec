using System.Collections.Generic;

namespace Welrelia.Core.Common.Application.Recovery
{
    /// <summary>
    /// A node of the navigation tree: it knows its parent and, through it, its ancestors.
    /// </summary>
    public interface INavigateable
    {
        INavigateable NavParent { get; set; }
        bool IsRoot { get; }
        string LastParentTypeName { get; }
        List<INavigateable> GetAncestors();
    }
}
