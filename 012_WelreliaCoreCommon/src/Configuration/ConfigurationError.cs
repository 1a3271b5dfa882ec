/*
 * Members have no explicit values, so they are numbered from zero in declaration order; inserting
 * one renumbers those after it.
 */
namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Error codes of loading, finding and saving configurations.
    /// </summary>
    public enum ConfigurationError
    {
        ConfigurationFileObjectIsNull,
        DefFileCouldNotBeSaved,
        EnumerationNotFound,
        ErrorWhileLoadingFile,
        FileCouldNotBeLoaded,
        FileIsReadOnly,
        FileNotFound,
        FolderNotFound,
        ParameterCouldNotBeSaved,
        ParameterNotFound,
        SectionNotFound,
        UnknownDataType,
        UnknownDataTypeOfTheParameter,
        UserNotFound,
        ValFileCouldNotBeSaved
    }
}
