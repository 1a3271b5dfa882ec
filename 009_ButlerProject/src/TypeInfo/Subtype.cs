using System;

namespace Butler.Project.TypeInfo
{
    /// <summary>
    /// A subtype of a main type (WSTypeInfo.SubtypeId)
    /// </summary>
    [Serializable]
    public class Subtype : AbstractType
    {
    }
}
