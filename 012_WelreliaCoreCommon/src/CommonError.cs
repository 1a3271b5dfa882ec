namespace Welrelia.Core.Common
{
    /// <summary>
    /// Error codes of the common helper classes (collections, files, ini sections).
    /// </summary>
    public enum CommonError
    {
        CouldNotChangeValue,
        EnumerationHasAlreadyEnded,
        EnumerationHasNotBeenStarted,
        FileNotFound,
        GeneralEwIniSectionError,
        SectionDoesNotExistInFile
    }
}
