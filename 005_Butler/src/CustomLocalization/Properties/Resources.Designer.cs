/*
 * Strings of the language dialogs, read from Resources.resx (embedded as
 * Butler.CustomLocalization.Properties.Resources.resources).
 */
using System.Globalization;
using System.Resources;

namespace Butler.CustomLocalization.Properties
{
    internal class Resources
    {
        static ResourceManager resourceMan;
        static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                {
                    resourceMan = new ResourceManager("Butler.CustomLocalization.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Language
        {
            get { return ResourceManager.GetString("Language", resourceCulture); }
        }

        internal static string Languages
        {
            get { return ResourceManager.GetString("Languages", resourceCulture); }
        }

        internal static string MsgError_Index
        {
            get { return ResourceManager.GetString("MsgError_Index", resourceCulture); }
        }

        internal static string Text
        {
            get { return ResourceManager.GetString("Text", resourceCulture); }
        }

        internal static string Title_AddLanguages
        {
            get { return ResourceManager.GetString("Title_AddLanguages", resourceCulture); }
        }
    }
}
