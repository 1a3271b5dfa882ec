namespace Welrelia.Core.Common
{
    /// <summary>
    /// An object that can be locked logically through its <see cref="Locks"/>.
    /// </summary>
    public interface ILockProvider
    {
        Locks Locks { get; }
    }
}
