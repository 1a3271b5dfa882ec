/*
 * Holds process-wide static ewCommon, ewFile and CLanguage instances, created when MCommon is
 * first used.
 */
namespace Welrelia.Core.Common
{
    using System.Runtime.CompilerServices;

    internal class MCommon
    {
        internal static ewCommon m_Com = new ewCommon();
        internal static ewFile m_File = new ewFile();
        internal static CLanguage m_Language = new CLanguage();
    }
}
