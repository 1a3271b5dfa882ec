using System;
using System.Collections.Generic;

namespace Butler.Core.Hierarchy
{
    public delegate void HierarchyNodeSubitemsChangedDelegate(object sender, EventListEventArgs<IHierarchyNode> ea);

    public delegate void HierarchyNodeParentChangedDelegate(object sender, EventArgs ea);

    /// <summary>
    /// A node of a hierarchy: parent, children and its path
    /// </summary>
    public interface IHierarchyNode
    {
        IEnumerable<IHierarchyNode> Childs { get; }

        IHierarchyNode Parent { get; set; }

        string Path { get; }
    }
}
