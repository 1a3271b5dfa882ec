namespace Welrelia.Core.Localization
{
	/// <summary>
	/// The term databases, in the order Res.Search looks through them; Res keeps one Strings per member.
	/// </summary>
	public enum TermsType
	{
		Application,
		Shared,
		Core,
		Common
	}
}
