namespace Welrelia.Core.Common.Application.Persistance.Interfaces
{
    /// <summary>
    /// An object that PersistanceManager saves and loads; it is told before it is serialized and
    /// after it has been deserialized.
    /// </summary>
    public interface IPersistable
    {
        void BeforeSerialization();
        void AfterDeserialization();
    }

    /// <summary>
    /// Marks the serialized payload (Data) of an AbstractPersistable.
    /// </summary>
    public interface IPersistableData
    {
    }
}
