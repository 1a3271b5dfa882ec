namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Error codes of the parameter history.
    /// </summary>
    public enum HistoryManagerError
    {
        ErrorReadingFile
    }
}
