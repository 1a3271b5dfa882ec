namespace Welrelia.Core.Common.Logging
{
    /// <summary>
    /// An object that describes itself for the log: an id, its state and a longer rendering.
    /// </summary>
    public interface ILogObject
    {
        string Id { get; }
        string State { get; }
        string Render { get; }
    }
}
