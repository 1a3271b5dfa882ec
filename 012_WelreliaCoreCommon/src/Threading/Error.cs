namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// Error codes of the threading classes.
    /// </summary>
    public enum Error
    {
        ThreadBadStateTransition
    }
}
