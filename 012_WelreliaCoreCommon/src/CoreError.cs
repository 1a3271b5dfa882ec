namespace Welrelia.Core.Common
{
    /// <summary>
    /// Error codes of the core classes (files, folders, ini sections, zip, localization database).
    /// </summary>
    public enum CoreError
    {
        CommonDirectoryNotFound,
        CompressionLevelNotValid,
        ConfigDirectoryNotFound,
        GetTermsEntries,
        IniSectionNotFound,
        InitializeCoreResources,
        InitializingStringDataBase,
        LoadStringDataBase,
        MachinedataDirectoryNotFound,
        NotSameTypeOfInstance,
        SystemDirectoryNotFound,
        TermsInitialize,
        TermsReadLanguages,
        UtilClearNull,
        ZipFileNotOpen
    }
}
