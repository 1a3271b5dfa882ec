/*
 * Holds one configuration parameter. Nearly all of its data lives in a CfgParameterInner, and most
 * properties read or write straight through to it, so ParameterInner must be set before those
 * members are used. A value reaches the parameter by one of two routes. The checked route is
 * SetValue: it tests access rights and data type, converts the value to a system type, checks
 * Min/Max, lets AfterEdit listeners cancel, stores the value and raises Changed with the old and
 * new values. The direct route passes the value to the inner object with events suppressed. Copy,
 * the Check methods and the history lookup also delegate, either to the inner object or to the
 * owning configuration.
 */
namespace Welrelia.Core.Common.Configuration{

#region  imports

using System;
using log4net;
using Welrelia.Core.Common.Logging;
using System.Windows.Forms;
using System.Globalization;

#endregion

public class CfgParameter : CfgNode
{

    #region declaration

    readonly CultureInfo mCulture = new CultureInfo("en-US");
    string mDscrID = "";

    /// <summary>
    /// Backing store for nearly every property. Copy gives the new parameter its own inner object,
    /// so two parameters do not share this one.
    /// </summary>
    private CfgParameterInner mParameterInner;

    #endregion //declaration


    #region  public properites

    public string DscrID
    {
        get { return mDscrID; }
        set { mDscrID = value; }
    }

    public CfgParameterInner ParameterInner
    {
        get { return mParameterInner; }
        set { mParameterInner = value; }
    }

    /// <summary>
    /// If true the value comes from a value file, else the default value was
    /// taken from the parameter structure.
    /// </summary>
    public bool ValueFromValFile
    {
        get { return mParameterInner.ValueFromValFile; }
        set { mParameterInner.ValueFromValFile = value; }
    }

    /// <summary>
    /// For Checker: Is there a parameter that inludes a ctrl parameter of this parameter?
    /// </summary>
    public bool IsAnyoneDependOnMe
    {
        get { return mParameterInner.IsAnyoneDependOnMe; }
        set { mParameterInner.IsAnyoneDependOnMe = value; }
    }

    public object Tag
    {
        get { return mParameterInner.Tag; }
        set { mParameterInner.Tag = value; }
    }

    public object Value
    {
        get { return mParameterInner.Value; }
        // The setter has three paths. If the parent configuration's data source is SRC_Extern, the
        // full checked SetValue always runs. If a config file is attached, is not loading and the
        // new value differs by Equals, the full SetValue also runs. In every other case, such as
        // during loading or when the value is unchanged, the value goes straight to the inner
        // object with the no-event flag set.
        set 
        {
            // Extern parameter don't have a config file.
            // To fire the changed event we are overriding externally.
            if (Parent != null && Parent.Configuration != null && Parent.Configuration.DataSourceType.Equals(CfgDecl.DataSourceType.SRC_Extern))
            {
                SetValue(value);
                return;
            }

            // We need to propagate the value to the core (triggering the event chain) iff the value really differs.
            // If we would do this permanently, we would get an event loop as the parameter change listens for parameter changes and itself - this load does not block.
            if (this.CfgFile != null && ! this.CfgFile.Loading && ! mParameterInner.Value.Equals(value))
            {
                SetValue(value);
                return;
            }
            
            // This path skips the access-right check, the type check, the conversion and the range
            // check that SetValue performs, and it raises no Changed event.
            ParameterInner.SetValue(value, true); 
        }
    }

    public string ValueAsString
    {
        get 
        {
            return mParameterInner.Value.ToString();
        }
    }

    public int ValueAsInt
    {
        // Enums yield their underlying number and bools yield 1 or 0. Anything else is parsed from
        // its text, so "42" gives 42, while a text such as "2.5" makes int.Parse throw a
        // FormatException.
        get
        {
                if (mParameterInner.Value is Enum)
                {
                    return (int)mParameterInner.Value;
                }
                if (mParameterInner.Value is bool)
                {
                    return ((bool)mParameterInner.Value) ? 1 : 0;
                }
                return int.Parse(mParameterInner.Value.ToString());
        }
    }

    public double ValueAsDouble
    {
        get
        {
                // Only a boxed double is returned as it is. Any other value goes through
                // ValueAsInt, so a stored int 3 becomes 3.0.
                if (mParameterInner.Value is double)
                {
                    return (double)mParameterInner.Value;
                }
                return ((double)ValueAsInt);
        }
    }

    public bool ValueAsBool
    {
        get
        {
                // bool.Parse accepts "True" or "false" in any letter case, but throws on text such
                // as "1" or "yes".
                return bool.Parse(mParameterInner.Value.ToString());
        }
    }

    public bool HasDefaultValue
    {
        get
        {
            return mParameterInner.HasDefaultValue;
        }
    }

    public object DefaultValue
    {
        get { return mParameterInner.DefaultValue; }
        set { mParameterInner.DefaultValue = value; }
    }

    public object Max
    {
        get { return mParameterInner.Max; }
        set { mParameterInner.Max = value; }
    }

    public object Min
    {
        get { return mParameterInner.Min; }
        set { mParameterInner.Min = value; }
    }

    public CfgDecl.enmParamDataType DataType
    {
        get { return mParameterInner.DataType; }
        set { mParameterInner.DataType = value; }
    }

    public string HelpID
    {
        get { return mParameterInner.HelpID; }
        set { mParameterInner.HelpID = value; }
    }

    public bool Required
    {
        get { return mParameterInner.Required; }
        set { mParameterInner.Required = value; }
    }

    public CfgDecl.enmCfgRestart ReStart
    {
        get { return mParameterInner.ReStart; }
        set { mParameterInner.ReStart = value; }
    }

    public CfgDecl.enmCtrlType CtrlType
    {
        get { return mParameterInner.CtrlType; }
        set { mParameterInner.CtrlType = value; }
    }

    public int StepWidth
    {
        get { return mParameterInner.StepWidth; }
        set { mParameterInner.StepWidth = value; }
    }

    public bool DisplayRight
    {
        get { return mParameterInner.DisplayRight; }
    }

    public string DisplayRights
    {
        get { return mParameterInner.DisplayRights; }
        set { mParameterInner.DisplayRights = value; }
    }

    public bool AccessRight
    {
        get { return mParameterInner.AccessRight; }
    }

    public string AccessRights
    {
        get { return mParameterInner.AccessRights; }
        set { mParameterInner.AccessRights = value; }
    }

    public string Grouping
    {
        // This is the only property stored on this object rather than in the inner one, and Copy
        // does not carry it over to the copy.
        set;
        get;
    }

    public CfgEnumItems Enumeration
    {
        get { return mParameterInner.Enumeration; }
        set { mParameterInner.Enumeration = value; }
    }

    public string EnumerationName
    {
        get { return mParameterInner.EnumerationName; }
        set { mParameterInner.EnumerationName = value; }
    }

    public CfgFile CfgFile
    {
        // Read-only here and set through SetCfgFile. It may be null, in which case the Value
        // setter skips its change branch and HistoryItems turns to Parent instead.
        get { return mParameterInner.ConfigFile; }
    }

    #endregion


    /// <summary>
    /// Creates a deep copy of a parameter.
    /// Ancestor, Ctrl and Dependency is not included.
    /// </summary>
    /// <returns></returns>
    public CfgParameter Copy()
    {
        CfgParameter objPara = new CfgParameter();
        objPara.Name = this.Name;
        objPara.Key = this.Key;
        objPara.DscrID = mDscrID;
        // The new outer object is handed to the inner Copy. Name, Key, DscrID and the inner copy
        // are transferred; Grouping is not.
        objPara.ParameterInner = this.mParameterInner.Copy(objPara);
        return objPara;
    }

    public void SaveDef()
    {
        mParameterInner.SaveDef();
    }

    public void Save()
    {
        mParameterInner.Save();
    }

    public void SetValue(object vValue)
    {
        SetValue(vValue, false);
    }

    public void SetValue(object vValue, bool bolNoEvent)
    {
        // A missing access right throws before any other check runs, so nothing is stored and no
        // event is raised.
        if (!AccessRight)
        {
            throw  new WelreliaException(CfgParameterError.AccessRightsException,new AccessRightException(this));
        }

        string strErrorInfo = null;
        // The type check runs on the raw, unconverted value. The checker fills strErrorInfo, and
        // that text is carried into the exception.
        if (CfgCheck.CheckDataType(DataType, vValue, ref strErrorInfo) != CfgDecl.enmErrorType.errNoError)
        {
            throw new WelreliaException(CfgParameterError.ParameterDataTypeException,new ParameterDataTypeException(this, strErrorInfo));
        }

        // Conversion follows the type check, so for example "5" for a PDT_LNG parameter becomes
        // the int 5 before the range check compares it.
        vValue = ConvertValueToSystemType(vValue);

        // Min and Max are compared against the converted value, not the original input.
        if (CfgCheck.CheckMinMax(vValue, Min, Max, ref strErrorInfo) != CfgDecl.enmErrorType.errNoError)
        {
            throw new WelreliaException(CfgParameterError.ParameterValueOutOfRangeExcption,new ParameterValueOutOfRangeExcption(this, strErrorInfo, vValue));
        }

        CfgParameterEventArgs oEvent = new CfgParameterEventArgs(this, vValue,false);
        // AfterEdit listeners see the converted value first. If one of them sets Cancel, the
        // method returns silently: the value stays as it was and no Changed event is raised.
        OnAfterEdit(this, oEvent);
        if (oEvent.Cancel)
        {
            return;
        }
        
        // store the initial value
        object initialValue = Value;
        
        mParameterInner.SetValue(vValue ,bolNoEvent);

        if (!bolNoEvent)
        {
            // The old value is read before the store, so the Changed arguments carry both the new
            // value and the one it replaced.
            CfgParameterEventArgs args = new CfgParameterEventArgs(this, vValue, initialValue);
            RaiseChanged(args);
        }
    }

    private object ConvertValueToSystemType(object valueIn)
    {
        // A null value passes through unconverted, which lets SetValue's range check decide what
        // null means.
        if (valueIn == null)
        {
            return null;
        }

        // Request for the data type to evaluate the actual type of the parameter in this moment
        switch (DataType)
        {
            case CfgDecl.enmParamDataType.PDT_BOOL:
                return GUtils.ToBool(valueIn.ToString());
            case CfgDecl.enmParamDataType.PDT_LNG:
                // Convert.ToInt32 rounds a double to the nearest even number, so 2.5 becomes 2 and
                // 3.5 becomes 4. It throws an OverflowException when the value is beyond the int
                // range.
                return Convert.ToInt32(valueIn);
            case CfgDecl.enmParamDataType.PDT_DBL:
                return GUtils.ToDbl(valueIn.ToString());
            case CfgDecl.enmParamDataType.PDT_STR:
                return Convert.ToString(valueIn);
            case CfgDecl.enmParamDataType.PDT_PATH:
                return Convert.ToString(valueIn);
                default:
                // Any data type other than the five listed makes the conversion, and with it
                // SetValue, throw, with the parameter's name attached.
                throw new WelreliaException(ConfigurationError.UnknownDataTypeOfTheParameter,null,Name);
        }
    }

    public CfgDecl.enmErrorType CheckMin()
    {
 	    return mParameterInner.CheckMin();
    }
    
    public CfgDecl.enmErrorType CheckMax()
    {
        return mParameterInner.CheckMax();
    }   
    
    public CfgDecl.enmErrorType CheckDefaultValue()
    {
        return mParameterInner.CheckDefaultValue();
    }
 
    public override CfgDecl.enmErrorType CheckDependsCtrls()
    {
        return base.CheckDependsCtrls();
    }
 
    public CfgDecl.enmErrorType CheckValue()
    {
        return mParameterInner.CheckValue();
    } 
    
    public CfgDecl.enmErrorType CheckEnumValues()
    {
        return mParameterInner.CheckEnumValues();
    }
    
    public bool IsEmpty()
    {
        return mParameterInner.IsEmpty();
    }

    public void ValToDefault()
    {
        mParameterInner.ValToDefault();
    }

    public override void SetDepencyFlag()
    {
        base.SetDepencyFlag();
    }

    public void SetCfgFile(CfgFile objCfgFile)
    {
        // This is the only way the CfgFile property gets its value.
        mParameterInner.ConfigFile =  objCfgFile;
    }
	
    /// <summary>
    /// Returns the HistoryItems relevant for the param (via config)
    /// </summary>
    public HistoryItemCollection HistoryItems
    {
        // The lookup goes through the CfgFile's configuration when a file is attached, and through
        // Parent's configuration otherwise. If the CfgFile is set but has no HistoryManager, the
        // getter does not fall back to Parent. Any missing link yields a new empty collection,
        // never null.
        get
        {
            HistoryItemCollection items = null;
            if (CfgFile != null)
            {
                if (CfgFile.Configuration.HistoryManager != null)
                {
                    items = CfgFile.Configuration.HistoryManager.GetHistoryItems(this);
                }
            }
                // via Parent (CfgFile == null) -> extern config
            else if (Parent != null && Parent.Configuration != null && Parent.Configuration.HistoryManager != null)
            {
                items = Parent.Configuration.HistoryManager.GetHistoryItems(this);
            }

            // returns empty collection if not determinable
            if (items == null)
            {
                items = new HistoryItemCollection();
            }
            return items;
        }
    }

    /// <summary>
    /// Creates a reset command of the parameter to a specified history item
    /// </summary>
    /// <param name="historyItem"></param>
    /// <returns></returns>
    public ParameterResetCommand CreateResetFromHistoryCommand(HistoryItem historyItem)
    {
        // The command is only created here; running it is up to the caller.
        ParameterResetCommand command = new ParameterResetCommand(this, historyItem);
        return command;
    }

  }
}
