/*
 * Holds one named entry of a configuration enumeration: a name, a value, a description id and a
 * link back to the CfgEnumItems collection that owns it.
 */
using Welrelia.Core.Common;
using Welrelia.Core.Localization;
using Microsoft.VisualBasic;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgEnumItem
    {
        private string mName;
        private object mValue;
        private string mDscrpID;
        private CfgEnumItems mParent;

        public CfgEnumItems Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string DscrpID
        {
            get { return mDscrpID; }
            set { mDscrpID = value; }
        }

        public object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        /// <summary>
        /// Runs CfgCheck's data-type and range checks on the stored value, but returns errNoError
        /// in every case, whatever those checks report.
        /// </summary>
        public CfgDecl.enmErrorType CheckValue(CfgDecl.enmParamDataType DataType, object Min, object Max)
        {
            CfgCheck.CheckDataType(DataType, mValue);
            CfgCheck.CheckMinMax(mValue, Min, Max);

            return CfgDecl.enmErrorType.errNoError;
        }

        /// <summary>
        /// Returns a new item with the same Name, DscrpID and Value, attached to pParent instead of
        /// this item's parent, so that a copied collection can own it.
        /// </summary>
        public CfgEnumItem Copy(CfgEnumItems pParent)
        {
            CfgEnumItem pItem = null;

            pItem = new CfgEnumItem();

            pItem.Name = mName;
            pItem.DscrpID = mDscrpID;
            pItem.Value = Value;
            pItem.Parent = pParent;

            return pItem;
        }
    }
}
