using System.Globalization;

namespace Butler.Core.Localisation
{
    /// <summary>
    /// The active language and the default language (culture names)
    /// </summary>
    public static class Language
    {
        static Language()
        {
            Default = "en";
            Active = CultureInfo.CurrentUICulture.Name == "" ? Default : CultureInfo.CurrentUICulture.Name;
        }

        public static string Active { get; set; }

        public static string Default { get; set; }
    }
}
