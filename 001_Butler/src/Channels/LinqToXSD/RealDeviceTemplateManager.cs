/*
 * Gives typed access to the real device mapping root and resolves text from a HumanType element's
 * language entries. Both text lookups return an empty string rather than null when nothing fits.
 */
namespace Butler.Channels.LinqToXSD
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Butler.Channels.Xml.RealDeviceTemplate;

    public class RealDeviceTemplateManager
        : ManagerBase<RealDeviceTemplateManager,Butler.Channels.Xml.RealDeviceTemplate.RDM>
    {
        public Butler.Channels.Xml.RealDeviceTemplate.RDM RealDeviceMapping
        {
            get
            {
                return RootElement;
            }
        }

        protected override void ApplyCustomizedVerification()
        {
        }

        /// <summary>
        /// Returns the value of the first Language entry whose lang equals langID exactly, so an ID
        /// that differs only in case finds nothing.
        /// </summary>
        public static string FindLanguageText(Butler.Channels.Xml.RealDeviceTemplate.HumanType humanType, string langID)
        {
            IEnumerable<LanguageType> queryResult =
                from l in humanType.Language
                where l.lang == langID
                select l;

            // Count() runs the query once and ElementAt runs it again.
            if (queryResult.Count() > 0)
            {
                return queryResult.ElementAt(0).value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first language entry's value in document order, whatever its language.
        /// </summary>
        public static string FindLanguageText(Butler.Channels.Xml.RealDeviceTemplate.HumanType humanType)
        {
            LanguageType lt = humanType.Language.FirstOrDefault();
            if (lt != null)
            {
                return lt.value;
            }

            return string.Empty;
        }
    }
}
