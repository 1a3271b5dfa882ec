/*
 * Checks that a HierarchyNode keeps its children, parent and path consistent and raises Added,
 * Removed and ParentChanged.
 */
using System.Collections.Generic;
using Butler.Core.Hierarchy;
using NUnit.Framework;

namespace Butler.Core.Tests
{
    [TestFixture]
    public class HierarchyNodeTests
    {
        [Test]
        public void KeepsChildrenParentAndPathAndRaisesAddedRemoved()
        {
            var root = new HierarchyNode<IHierarchyNode, IHierarchyNode>(null) { Name = "root" };
            var other = new HierarchyNode<IHierarchyNode, IHierarchyNode>(null) { Name = "other" };
            // The constructor argument is the parent: child already points at root but is not yet
            // in root's Childs.
            var child = new HierarchyNode<IHierarchyNode, IHierarchyNode>(root) { Name = "child" };
            var added = new List<IHierarchyNode>();
            var removed = new List<IHierarchyNode>();
            int parentChanged = 0;
            root.Added += (s, e) => added.Add(e.ListItem);
            root.Removed += (s, e) => removed.Add(e.ListItem);
            child.ParentChanged += (s, e) => parentChanged++;

            root.Childs.Add(child);
            // Path joins the names from the root down with a backslash.
            Assert.AreEqual(@"root\child", child.Path);
            CollectionAssert.AreEqual(new[] { child }, ((IHierarchyNode)root).Childs);
            root.Childs.Remove(child);
            ((IHierarchyNode)child).Parent = other;

            CollectionAssert.AreEqual(new[] { child }, added);
            CollectionAssert.AreEqual(new[] { child }, removed);
            // Only one ParentChanged is counted over the add, the remove and the Parent
            // assignment, while root raised one Added and one Removed.
            Assert.AreEqual(1, parentChanged);
            // Path follows the new parent, so it is derived from Parent on each read.
            Assert.AreEqual(@"other\child", child.Path);
        }
    }
}
