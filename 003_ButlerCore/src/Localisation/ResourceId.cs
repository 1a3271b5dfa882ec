using System;

namespace Butler.Core.Localisation
{
    /// <summary>
    /// Names a string in the resources registered at the <see cref="Manager"/>
    /// </summary>
    [Serializable]
    public class ResourceId
    {
        public ResourceId(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
