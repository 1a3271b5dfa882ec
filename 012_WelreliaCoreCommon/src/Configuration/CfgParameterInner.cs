/*
 * Holds one configuration parameter's raw value together with its metadata: data type, default,
 * bounds, required flag, restart mode, control type, enumeration and rights lists. Values are kept
 * as untyped objects, often strings, and Value and DefaultValue convert them to bool, int, double
 * or string according to DataType on every read, using the Visual Basic VarType test. SetValue
 * writes through to the owning CfgFile when there is one, saving it automatically when its
 * configuration has AutoSave on and the file is not loading. DisplayRight and AccessRight match
 * comma-separated group lists against the current user's UserGroups. The Check methods validate
 * the raw fields with CfgCheck and return the first error code found.
 */
using System;
using Microsoft.VisualBasic;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgParameterInner : CfgNode
    {
        private CfgFile mConfigFile;
        private CfgConfiguration mConfiguration;
        /// <summary>
        /// Raw stored value, which may be a string or a number; Value converts it according to
        /// mDataType on each read and never changes the field itself.
        /// </summary>
        private object mValue;
        private CfgDecl.enmParamDataType mDataType;
        private object mDefaultValue;
        private object mMax;
        private object mMin;
        private bool mRequired;
        private CfgDecl.enmCfgRestart mReStart;
        private object mTag;
        private bool mAnyoneDependOnMe;
        private bool mValueFromValFile;
        private CfgDecl.enmCtrlType mCtrlType;
        private int mStepWidth;
        private CfgEnumItems mEnum;
        /// <summary>
        /// Name kept alongside mEnum; Copy carries it over only when an enumeration is present.
        /// </summary>
        private string mEnumName;

        public bool ValueFromValFile
        {
            get
            {
                return this.mValueFromValFile;
            }
            set
            {
                this.mValueFromValFile = value;
            }
        }

        public bool IsAnyoneDependOnMe
        {
            get
            {
                return this.mAnyoneDependOnMe;
            }
            set
            {
                this.mAnyoneDependOnMe = value;
            }
        }

        public object Tag
        {
            get
            {
                return this.mTag;
            }
            set
            {
                this.mTag = value;
            }
        }

        public object Value
        {
            get
            {
                object obj = (object)null;
                // PDT_BOOL: strings go through CfgUtils.ToBool, while Integer or Double values
                // count as true when non-zero, so 0.0 gives false and 3 gives true.
                if (this.mDataType == CfgDecl.enmParamDataType.PDT_BOOL)
                {
                    if (Information.VarType(this.mValue) == VariantType.String)
                        obj = (object)CfgUtils.ToBool(Casts.CStr(this.mValue));
                    else if (Information.VarType(this.mValue) == VariantType.Integer || Information.VarType(this.mValue) == VariantType.Double)
                        obj = (double)Casts.CDbl(this.mValue) == 0.0 ? (object)false : (object)true;
                    else if (Information.VarType(this.mValue) == VariantType.Boolean)
                        obj = this.mValue;
                }
                else if (this.mDataType == CfgDecl.enmParamDataType.PDT_LNG)
                {
                    // PDT_LNG: a string is parsed with GUtils.ToDbl and then narrowed with CInt,
                    // so "12" becomes 12; Short and Double values are narrowed with CInt as well.
                    if (Information.VarType(this.mValue) == VariantType.String)
                        obj = (object)Casts.CInt((object)GUtils.ToDbl(Casts.CStr(this.mValue)));
                    else if (Information.VarType(this.mValue) == VariantType.Integer)
                        obj = this.mValue;
                    else if (Information.VarType(this.mValue) == VariantType.Short)
                        obj = (object)Casts.CInt(this.mValue);
                    else if (Information.VarType(this.mValue) == VariantType.Double)
                        obj = (object)Casts.CInt(this.mValue);
                }
                else if (this.mDataType == CfgDecl.enmParamDataType.PDT_DBL)
                {
                    // PDT_DBL: strings are parsed with GUtils.ToDbl, and Integer or Short values
                    // are widened to double.
                    if (Information.VarType(this.mValue) == VariantType.String)
                        obj = (object)GUtils.ToDbl(Casts.CStr(this.mValue));
                    else if (Information.VarType(this.mValue) == VariantType.Double)
                        obj = this.mValue;
                    else if (Information.VarType(this.mValue) == VariantType.Integer || Information.VarType(this.mValue) == VariantType.Short)
                        obj = (object)Casts.CDbl(this.mValue);
                }
                else
                    obj = (object)Casts.CStr(this.mValue);
                // obj is still null when the stored variant type matches no branch for its data
                // type, for example a Boolean stored in a PDT_LNG parameter or a Short in a
                // PDT_BOOL one.
                return obj;
            }
        }

        public bool HasDefaultValue
        {
            get
            {
                // True only when the string form of the raw default is non-empty, so the
                // constructor's default of "" counts as having none.
                return 0 < Casts.CStr(this.mDefaultValue).Length;
            }
        }

        public object DefaultValue
        {
            get
            {
                object obj;
                // The default is converted like Value only when the parameter is required or the
                // default is non-empty; otherwise the raw object comes back as stored. Unlike
                // Value, the PDT_LNG branch below has no Short case.
                if (this.mRequired || Casts.CStr(this.mDefaultValue) != "")
                {
                    obj = (object)null;
                    if (this.mDataType == CfgDecl.enmParamDataType.PDT_BOOL)
                    {
                        if (Information.VarType(this.mDefaultValue) == VariantType.String)
                            obj = (object)CfgUtils.ToBool(Casts.CStr(this.mDefaultValue));
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Integer || Information.VarType(this.mDefaultValue) == VariantType.Double)
                            obj = (double)Casts.CDbl(this.mDefaultValue) == 0.0 ? (object)false : (object)true;
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Boolean)
                            obj = this.mDefaultValue;
                    }
                    else if (this.mDataType == CfgDecl.enmParamDataType.PDT_LNG)
                    {
                        if (Information.VarType(this.mDefaultValue) == VariantType.String)
                            obj = (object)Casts.CInt((object)GUtils.ToDbl(Casts.CStr(this.mDefaultValue)));
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Integer)
                            obj = this.mDefaultValue;
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Double)
                            obj = (object)Casts.CInt(this.mDefaultValue);
                    }
                    else if (this.mDataType == CfgDecl.enmParamDataType.PDT_DBL)
                    {
                        if (Information.VarType(this.mDefaultValue) == VariantType.String)
                            obj = (object)GUtils.ToDbl(Casts.CStr(this.mDefaultValue));
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Double)
                            obj = this.mDefaultValue;
                        else if (Information.VarType(this.mDefaultValue) == VariantType.Integer || Information.VarType(this.mDefaultValue) == VariantType.Short)
                            obj = (object)Casts.CDbl(this.mDefaultValue);
                    }
                    else
                        obj = (object)Casts.CStr(this.mDefaultValue);
                }
                else
                    obj = this.mDefaultValue;
                return obj;
            }
            set
            {
                this.mDefaultValue = value;
            }
        }

        public object Max
        {
            get
            {
                return this.mMax;
            }
            set
            {
                this.mMax = value;
            }
        }

        public object Min
        {
            get
            {
                return this.mMin;
            }
            set
            {
                this.mMin = value;
            }
        }

        public CfgDecl.enmParamDataType DataType
        {
            get
            {
                return this.mDataType;
            }
            set
            {
                this.mDataType = value;
            }
        }

        public string HelpID
        {
            get
            {
                return this.mHelpID;
            }
            set
            {
                this.mHelpID = value;
            }
        }

        public bool Required
        {
            get
            {
                return this.mRequired;
            }
            set
            {
                this.mRequired = value;
            }
        }

        public CfgDecl.enmCfgRestart ReStart
        {
            get
            {
                return this.mReStart;
            }
            set
            {
                this.mReStart = value;
            }
        }

        public CfgDecl.enmCtrlType CtrlType
        {
            get
            {
                return this.mCtrlType;
            }
            set
            {
                this.mCtrlType = value;
            }
        }

        public int StepWidth
        {
            get
            {
                return this.mStepWidth;
            }
            set
            {
                this.mStepWidth = value;
            }
        }

        public bool DisplayRight
        {
            get
            {
                // An empty rights list denies display, and a parameter with no ConfigFile is
                // always displayable.
                if (this.mDisplayRights.Trim() == "")
                    return false;
                if (this.ConfigFile == null)
                    return true;
                string[] strArray = Strings.Split(this.mDisplayRights, ",", -1, CompareMethod.Binary);
                int index = 0;
                // Each trimmed entry is searched for as a case-sensitive substring of UserGroups,
                // so the list "A, B" matches the group string "XB" through its entry "B".
                while (index <= strArray.GetUpperBound(0))
                {
                    if (Strings.InStr(this.ConfigFile.CurrentUser.UserGroups, strArray[index].Trim(), CompareMethod.Binary) > 0)
                        return true;
                    checked { ++index; }
                }
                return false;
            }
        }

        internal string DisplayRights
        {
            get
            {
                return this.mDisplayRights;
            }
            set
            {
                this.mDisplayRights = value;
            }
        }

        public bool AccessRight
        {
            get
            {
                // Works like DisplayRight, except that a ConfigFile with no CurrentUser returns
                // false before any group is compared.
                if (this.mAccessRights.Trim() == "")
                    return false;
                if (this.ConfigFile == null)
                    return true;
                if (this.ConfigFile.CurrentUser == null)
                    return false;
                string[] strArray = Strings.Split(this.mAccessRights, ",", -1, CompareMethod.Binary);
                int index = 0;
                while (index <= strArray.GetUpperBound(0))
                {
                    if (Strings.InStr(this.ConfigFile.CurrentUser.UserGroups, strArray[index].Trim(), CompareMethod.Binary) > 0)
                        return true;
                    checked { ++index; }
                }
                return false;
            }
        }

        internal string AccessRights
        {
            get
            {
                return this.mAccessRights;
            }
            set
            {
                this.mAccessRights = value;
            }
        }

        public CfgEnumItems Enumeration
        {
            get
            {
                return this.mEnum;
            }
            set
            {
                this.mEnum = value;
            }
        }

        public string EnumerationName
        {
            get
            {
                return this.mEnumName;
            }
            set
            {
                this.mEnumName = value;
            }
        }

        public CfgFile ConfigFile
        {
            get
            {
                return this.mConfigFile;
            }
            set
            {
                this.mConfigFile = value;
            }
        }

        public CfgConfiguration Configuration
        {
            get
            {
                // The owning file's configuration takes precedence; the field set here is returned
                // only while ConfigFile is null.
                if (this.ConfigFile != null)
                    return this.ConfigFile.Configuration;
                return this.mConfiguration;
            }
            set
            {
                this.mConfiguration = value;
            }
        }

        /// <summary>
        /// Convenience overload that passes false as bolNoEvent.
        /// </summary>
        public void SetValue(object vValue)
        {
            bool bolNoEvent = false;
            this.SetValue(vValue, bolNoEvent);
        }

        /// <summary>
        /// These start as "" so the Trim calls in DisplayRight and AccessRight have a string to
        /// work on until a value is assigned.
        /// </summary>
        private string mHelpID = "";
        private string mDisplayRights = "";
        private string mAccessRights = "";

        public void SetValue(object vValue, bool bolNoEvent)
        {
            // A null value is stored as "", the same empty form the constructor uses, so IsEmpty
            // reports it as empty.
            if (vValue == null)
                vValue = "";
            if (this.ConfigFile != null)
            {
                // The value is stored on every path, but it is saved only when the file is not
                // loading and the new value differs by Equals. Boxed values compare by type as
                // well, so "5" and the integer 5 count as different and trigger a save.
                if (!this.ConfigFile.Loading && !vValue.Equals(this.mValue))
                {
                    this.mValue = vValue;
                    if (this.ConfigFile.Configuration.AutoSave)
                    {
                        try
                        {
                            this.ConfigFile.Save();
                        }
                        catch (Exception ex)
                        {
                            // A failed automatic save is wrapped with the parameter name and both
                            // file names; the value has already been stored in memory at this
                            // point.
                            throw new WelreliaException(ConfigurationError.ParameterCouldNotBeSaved, ex, Name, ConfigFile.FileVal, ConfigFile.FileDef, ex);
                        }
                    }
                    bolNoEvent = false;
                }
                else
                {
                    this.mValue = vValue;
                    bolNoEvent = true;
                }
            }
            else
            {
                // With no file, the value is only stored in memory; no save happens on this path.
                CfgConfiguration configuration = Configuration;
                if (configuration != null && CfgDecl.DataSourceType.SRC_Extern.Equals(configuration.DataSourceType))
                {
                    mValue = vValue;
                    bolNoEvent = false;
                }
                else
                {
                    mValue = vValue;
                    bolNoEvent = true;
                }
            }
        }

        /// <summary>
        /// Both rights lists start as "A", and the value, bounds and default start as "", so the
        /// range and default checks skip them until they are set. Because mRequired is assigned
        /// true after Required is set to false, a new instance ends up required, with type PDT_STR
        /// and restart mode RS_NO.
        /// </summary>
        public CfgParameterInner()
        {
            this.AccessRights = "A";
            this.DisplayRights = "A";
            this.Required = false;
            this.mValue = (object)"";
            this.mMax = (object)"";
            this.mMin = (object)"";
            this.mDefaultValue = (object)"";
            this.mRequired = true;
            this.mReStart = CfgDecl.enmCfgRestart.RS_NO;
            this.mDataType = CfgDecl.enmParamDataType.PDT_STR;
        }

        /// <summary>
        /// Builds a new parameter from this one's fields, copying the raw value directly and the
        /// default through its setter, so neither is converted. ValueFromValFile,
        /// IsAnyoneDependOnMe and the own Configuration field are not carried over and keep their
        /// initial values in the copy.
        /// </summary>
        public CfgParameterInner Copy(CfgParameter pDerivedItem)
        {
            CfgParameterInner cfgParameterInner = new CfgParameterInner();
            cfgParameterInner.ConfigFile = this.ConfigFile;
            cfgParameterInner.Tag = this.mTag;
            cfgParameterInner.mValue = this.mValue;
            cfgParameterInner.DataType = this.mDataType;
            cfgParameterInner.DefaultValue = this.mDefaultValue;
            cfgParameterInner.Max = this.mMax;
            cfgParameterInner.Min = this.mMin;
            cfgParameterInner.HelpID = this.mHelpID;
            cfgParameterInner.Required = this.mRequired;
            cfgParameterInner.ReStart = this.mReStart;
            cfgParameterInner.CtrlType = this.mCtrlType;
            cfgParameterInner.StepWidth = this.mStepWidth;
            if (this.mEnum != null)
            {
                // The enumeration is copied through its own Copy method with a null owner, and its
                // name is copied only when an enumeration exists.
                cfgParameterInner.Enumeration = mEnum.Copy((CfgEnums)null);
                cfgParameterInner.EnumerationName = this.mEnumName;
            }
            CfgConfiguration config = (CfgConfiguration)null;
            if (this.ConfigFile != null)
                config = this.ConfigFile.Configuration;
            // Dependency rules are copied against the source file's configuration, which is null
            // when there is no file, and are attached to the new instance.
            cfgParameterInner.DependEnable = this.DependEnable.Copy(config, cfgParameterInner);
            cfgParameterInner.DependVisible = this.DependVisible.Copy(config, cfgParameterInner);
            cfgParameterInner.DisplayRights = this.mDisplayRights;
            cfgParameterInner.AccessRights = this.mAccessRights;
            return cfgParameterInner;
        }

        public CfgDecl.enmErrorType CheckMin()
        {
            CfgDecl.enmErrorType enmErrorType;
            // An empty bound means no limit and passes; a non-empty one must parse as the
            // parameter's data type.
            if (Casts.CStr(this.mMin).Length == 0)
                enmErrorType = CfgDecl.enmErrorType.errNoError;
            else
                enmErrorType = CfgCheck.CheckDataType(this.mDataType, this.mMin);
            return enmErrorType;
        }

        public CfgDecl.enmErrorType CheckMax()
        {
            CfgDecl.enmErrorType enmErrorType;
            // Same rule as CheckMin, applied to the upper bound.
            if (Casts.CStr(this.mMax).Length == 0)
                enmErrorType = CfgDecl.enmErrorType.errNoError;
            else
                enmErrorType = CfgCheck.CheckDataType(this.mDataType, this.mMax);
            return enmErrorType;
        }

        public CfgDecl.enmErrorType CheckDefaultValue()
        {
            // An empty default passes. Otherwise the data type is checked first, so CheckMinMax
            // only runs on a default whose type is valid, and the first error found is returned.
            if (Casts.CStr(this.mDefaultValue).Length > 0)
            {
                CfgDecl.enmErrorType enmErrorType = CfgCheck.CheckDataType(this.mDataType, this.mDefaultValue);
                if (enmErrorType != CfgDecl.enmErrorType.errNoError)
                    return enmErrorType;
                enmErrorType = CfgCheck.CheckMinMax(this.mDefaultValue, this.mMin, this.mMax);
                if (enmErrorType != CfgDecl.enmErrorType.errNoError)
                    return enmErrorType;
            }
            return CfgDecl.enmErrorType.errNoError;
        }

        public CfgDecl.enmErrorType CheckValue()
        {
            // The value is validated only when the parameter is required or has a default, so an
            // optional parameter without a default passes even when its value is empty. The checks
            // then run in the same order as for the default: type first, then range.
            if (this.mRequired | Casts.CStr(this.mDefaultValue).Length > 0)
            {
                CfgDecl.enmErrorType enmErrorType = CfgCheck.CheckDataType(this.mDataType, this.mValue);
                if (enmErrorType != CfgDecl.enmErrorType.errNoError)
                    return enmErrorType;
                enmErrorType = CfgCheck.CheckMinMax(this.mValue, this.mMin, this.mMax);
                if (enmErrorType != CfgDecl.enmErrorType.errNoError)
                    return enmErrorType;
            }
            return CfgDecl.enmErrorType.errNoError;
        }

        public CfgDecl.enmErrorType CheckEnumValues()
        {
            CfgDecl.enmErrorType enmErrorType;
            // Delegates to the enumeration with this parameter's type and bounds; a parameter
            // without an enumeration passes.
            if (this.mEnum != null)
                enmErrorType = this.mEnum.CheckValues(this.mDataType, this.mMin, this.mMax);
            else
                enmErrorType = CfgDecl.enmErrorType.errNoError;
            return enmErrorType;
        }

        public bool IsEmpty()
        {
            // Tests the raw value's string form, so any value that converts to a non-empty string
            // counts as set.
            return Casts.CStr(this.mValue) == "";
        }

        public void ValToDefault()
        {
            // Copies the raw current value into the default without any conversion.
            this.mDefaultValue = this.mValue;
        }

        public void SaveDef()
        {
            // Save and SaveDef both require an owning file and otherwise throw
            // ConfigurationFileObjectIsNull; they delegate to the file's save methods.
            if (this.ConfigFile == null)
                throw new WelreliaException(ConfigurationError.ConfigurationFileObjectIsNull, (Exception)null);
            this.ConfigFile.SaveDef();
        }

        public void Save()
        {
            if (this.ConfigFile == null)
                throw new WelreliaException(ConfigurationError.ConfigurationFileObjectIsNull, (Exception)null);
            this.ConfigFile.Save();
        }
    }
}
