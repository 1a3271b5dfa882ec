using System;

namespace Butler.Project.TypeInfo
{
    /// <summary>
    /// A main type (WSTypeInfo.TypeId)
    /// </summary>
    [Serializable]
    public class Maintype : AbstractType
    {
    }
}
