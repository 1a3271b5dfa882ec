namespace Welrelia.Core.Common.Localization
{
	/// <summary>
	/// Error codes of the term databases.
	/// </summary>
	public enum LocalizationError
	{
		DesiredLanguageNotFound,
		MissingKey,
		TermsNotSetToAnInstanceOfAnObject,
		TermsPathsNotInitialized
	}
}
