/*
 * A node of the runtime model (processor, port, parameter) that others name as their parent; its
 * identifier heads the dotted identifiers of its children.
 */
using Butler.WSContracts;

namespace Butler.Project.ServiceDescription
{
    public interface IHierarchy
    {
        WSIdentifier Identifier { get; }
    }
}
