/*
 * Validates configuration values against a declared parameter data type and a numeric range, and
 * tests strings for use as file names, relative paths or absolute Windows paths. CheckDataType
 * picks a test for each data type, and for PDT_PATH hands off to CheckOfValidPathFile (which
 * builds on CheckOfValidPath and CheckOfValidFilename) or to CheckOfValidRelPathFile. Failures
 * come back as an enmErrorType, with a localized message looked up through Res.Search and returned
 * by ref. The Replace methods strip the characters that the matching Check methods reject. Every
 * member is static.
 */
using Welrelia.Core.Common.Configuration;
using Welrelia.Core.Common;
using System;
using Welrelia.Core.Localization;
using Microsoft.VisualBasic;
using Strings = Microsoft.VisualBasic.Strings;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgCheck
    {
        public static bool gcbolUseErrorHandler;

        /// <summary>
        /// Private so that the class is used only through its static members.
        /// </summary>
        private CfgCheck()
        {
            // Never gets called
        }

        /// <summary>
        /// Convenience overload that throws the error message away.
        /// </summary>
        public static CfgDecl.enmErrorType CheckDataType(CfgDecl.enmParamDataType DataType, object value)
        {
            string sError = "";
            return CheckDataType(DataType, value, ref sError);
        }

        /// <summary>
        /// Returns errCritical and puts a localized text in sError when value does not fit
        /// DataType; otherwise it returns errNoError and leaves sError unchanged.
        /// </summary>
        public static CfgDecl.enmErrorType CheckDataType(CfgDecl.enmParamDataType DataType, object value, ref string sError)
        {
            CfgDecl.enmErrorType pErrRet = CfgDecl.enmErrorType.errNoError;

            switch (DataType)
            {
                case CfgDecl.enmParamDataType.PDT_BOOL:
                    value = CfgUtils.ToBool(value.ToString());
                    break;
                // A long must be numeric text with no comma and no period, so "12" passes while
                // "12.0" and "1,000" fail; InStr returns a 1-based position, or 0 when the text is
                // absent.
                case CfgDecl.enmParamDataType.PDT_LNG:
                    if ((Strings.InStr(value.ToString(), ",", CompareMethod.Binary) > 0) | (Strings.InStr(value.ToString(), ".", CompareMethod.Binary) > 0) | Information.IsNumeric(value) == false)
                    {
                        sError = Res.Search("CFG_RequiredIntNo");
                        pErrRet = CfgDecl.enmErrorType.errCritical;
                    }
                    else
                    {
                        value = Conversion.Int(Casts.CDbl(value));
                    }
                    break;
                case CfgDecl.enmParamDataType.PDT_DBL:
                    if (Information.IsNumeric(value))
                    {
                        value = GUtils.ToDbl(Casts.CStr(value));
                    }
                    else
                    {
                        sError = Res.Search("CFG_RequiredNumerical");
                        pErrRet = CfgDecl.enmErrorType.errCritical;
                    }
                    break;
                case CfgDecl.enmParamDataType.PDT_STR:
                    value = Casts.CStr(value);
                    break;
                // Absolute paths must pass the full path-and-file test; any other text only has to
                // avoid the characters that CheckOfValidRelPathFile rejects.
                case CfgDecl.enmParamDataType.PDT_PATH:
                    if (CfgUtils.IsFullPath(Casts.CStr(value)))
                    {
                        if (CheckOfValidPathFile(Casts.CStr(value)))
                        {
                            value = Casts.CStr(value);
                        }
                        else
                        {
                            sError = Res.Search("CFG_RequiredPathFile");
                            pErrRet = CfgDecl.enmErrorType.errCritical;
                        }
                    }
                    else
                        if (CheckOfValidRelPathFile(Casts.CStr(value)))
                        {
                            value = Casts.CStr(value);
                        }
                        else
                        {
                            sError = Res.Search("CFG_RequiredPathFile");
                            pErrRet = CfgDecl.enmErrorType.errCritical;
                        }
                    break;
                // A data type with no case here throws instead of returning an error code.
                default:
                    throw(new WelreliaException(ConfigurationError.UnknownDataType, null));
            }
            return pErrRet;
        }

        /// <summary>
        /// Convenience overload that throws the warning message away.
        /// </summary>
        public static CfgDecl.enmErrorType CheckMinMax(object value, object Min, object Max)
        {
            string sError = null;
            return CheckMinMax(value, Min, Max, ref sError);
        }

        /// <summary>
        /// Checks the range of numeric values only: a null value, or one whose VarType is neither
        /// Integer nor Double, yields errNoError. An empty string as Max or Min turns that bound
        /// off. Max is tested first, and Min only when Max passed; a breach gives errWarning and a
        /// localized message naming the bound. Example with Min 1 and Max 10: 12 gives the
        /// smaller-or-equal warning, 0 gives the larger-or-equal warning, and 5 gives errNoError.
        /// </summary>
        public static CfgDecl.enmErrorType CheckMinMax(object value, object Min, object Max, ref string sError)
        {
            CfgDecl.enmErrorType pErrRet = CfgDecl.enmErrorType.errNoError;

            if (value != null)
            {
                if ((Information.VarType(value) == VariantType.Integer) || (Information.VarType(value) == VariantType.Double))
                {
                    if (((Max is string)) && (((string) Max).Length == 0))
                    {
                        pErrRet = CfgDecl.enmErrorType.errNoError;
                    }
                    else
                        if (System.Convert.ToDouble(value) > Casts.CDbl(Max))
                        {
                            sError = Res.Search("CFG_RequiredSmallerEqual", Max);
                            value = Max;
                            pErrRet = CfgDecl.enmErrorType.errWarning;
                        }
                        else
                        {
                            pErrRet = CfgDecl.enmErrorType.errNoError;
                        }

                    if (pErrRet == CfgDecl.enmErrorType.errNoError)
                    {
                        if (((Min is string)) && (((string) Min).Length == 0))
                        {
                            pErrRet = CfgDecl.enmErrorType.errNoError;
                        }
                        else
                            if (System.Convert.ToDouble(value) < Casts.CDbl(Min))
                            {
                                sError = Res.Search("CFG_RequiredLagerEqual", Min);
                                value = Min;
                                pErrRet = CfgDecl.enmErrorType.errWarning;
                            }
                            else
                            {
                                pErrRet = CfgDecl.enmErrorType.errNoError;
                            }
                    }
                }
                else
                    if ((Information.VarType(value) == VariantType.Boolean) || (Information.VarType(value) == VariantType.String))
                    {
                        pErrRet = CfgDecl.enmErrorType.errNoError;
                    }
            }
            return pErrRet;
        }

        /// <summary>
        /// Returns true when the trimmed text contains none of \ / : &lt; &gt; | ? *, so an empty
        /// string counts as valid.
        /// </summary>
        public static bool CheckOfValidFilename(string s)
        {
            s = s.Trim();

            if ((Strings.InStr(s, "\\", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "/", CompareMethod.Binary) <= 0) && (Strings.InStr(s, ":", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "<", CompareMethod.Binary) <= 0) && (Strings.InStr(s, ">", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "|", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "?", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "*", CompareMethod.Binary) <= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like CheckOfValidFilename but allows backslash and colon, so "sub\file.txt" and
        /// "C:\x" pass while "sub/file.txt" fails.
        /// </summary>
        public static bool CheckOfValidRelPathFile(string s)
        {
            s = s.Trim();

            if ((Strings.InStr(s, "/", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "<", CompareMethod.Binary) <= 0) && (Strings.InStr(s, ">", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "|", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "?", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "*", CompareMethod.Binary) <= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits s at its last backslash. InStrRev gives the 1-based position, which, used as a
        /// length, keeps that backslash in sPath: "C:\dir\f.txt" gives "C:\dir\". The folder part
        /// must pass CheckOfValidPath. A three-character input such as "C:\" is accepted at once;
        /// otherwise the text after the last backslash goes to CheckOfValidFilename. With no
        /// backslash, sPath is empty, sFileExt stays empty and the result is true.
        /// </summary>
        public static bool CheckOfValidPathFile(string s)
        {
            bool lIsValidPathFile = false;
            string sPath = "";
            string sFileExt = "";

            sPath = s.Substring(0, Strings.InStrRev(s, "\\", -1, CompareMethod.Binary));

            if (sPath != "")
            {
                if (!(CheckOfValidPath(sPath)))
                {
                    return false;
                }
                else
                {
                    if (Strings.Len(s) == 3)
                    {
                        return true;
                    }
                    else
                    {
                        sFileExt = s.Substring(Strings.InStrRev(s, "\\", -1, CompareMethod.Binary) + 1 - 1, Strings.Len(s) - (Strings.InStrRev(s, "\\", -1, CompareMethod.Binary)) - 1);
                    }
                }
            }

            if (!(CheckOfValidFilename(sFileExt)))
            {
                lIsValidPathFile = false;
            }
            else
            {
                lIsValidPathFile = true;
            }

            return lIsValidPathFile;
        }

        /// <summary>
        /// Accepts only drive-rooted paths. After trimming, characters 1 and 2 (counting from 0)
        /// must be ":\", and the text must not contain /, a doubled backslash, &lt; &gt; | * or ?.
        /// Input shorter than three characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static bool CheckOfValidPath(string s)
        {
            s = s.Trim();


            if ((Strings.InStr(s, "/", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "\\\\", CompareMethod.Binary) <= 0) && !(s.Substring(1, 2) != ":\\") && (Strings.InStr(s, "<", CompareMethod.Binary) <= 0) && (Strings.InStr(s, ">", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "|", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "*", CompareMethod.Binary) <= 0) && (Strings.InStr(s, "?", CompareMethod.Binary) <= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Trims the text and then removes every character that CheckOfValidFilename rejects, so
        /// "a:b?.txt" becomes "ab.txt".
        /// </summary>
        public static string ReplaceToValidFilename(string s)
        {
            s = s.Trim();
            s = s.Replace("\\", "");
            s = s.Replace("/", "");
            s = s.Replace(":", "");
            s = s.Replace("<", "");
            s = s.Replace(">", "");
            s = s.Replace("|", "");
            s = s.Replace("?", "");
            s = s.Replace("*", "");
            return s;
        }

        /// <summary>
        /// Removes the characters CheckOfValidPath rejects, taking a doubled backslash out as a
        /// pair. It then rebuilds the text as its first character, a colon, and everything from
        /// index 2 on, dropping any other colons. Whatever sat at index 1 is replaced by the colon:
        /// "C:\a&lt;b" becomes "C:\ab" and "Cx\dir" becomes "C:\dir". Fewer than two characters
        /// left after removal make Substring throw.
        /// </summary>
        public static string ReplaceToValidPath(string s)
        {
            string lStart = "";
            string lEnd = "";

            s = s.Trim();
            s = s.Replace("\\\\", "");
            s = s.Replace("/", "");
            s = s.Replace("<", "");
            s = s.Replace(">", "");
            s = s.Replace("|", "");
            s = s.Replace("?", "");
            s = s.Replace("*", "");

            lStart = s.Substring(0, 1);
            lEnd = s.Substring(2);

            lStart = lStart.Replace(":", "");
            lEnd = lEnd.Replace(":", "");

            s = lStart + ":" + lEnd;

            return s;
        }
    }
}
