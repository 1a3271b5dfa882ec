using System.Windows;
using System.Windows.Controls;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgDecl
    {

        public struct CellPos
        {
            public int row;
            public int col;
        }
        /// <summary>
        /// types of parameter data
        /// </summary>
        public enum enmParamDataType
        {
            PDT_BOOL,
            PDT_LNG,
            PDT_DBL,
            PDT_STR,
            PDT_PATH
        }

        /// <summary>
        /// types of control
        /// </summary>
        public enum enmCtrlType
        {
            CTRL_NOTDEFINED,     // control type is initially not defined
            CTRL_TXT,            // editbox with fix value
            CTRL_COMBO,          // combobox with values asigned in configuration
            CTRL_SPN,            // numeric control with range asigned in coonfiguration
            CTRL_SPN_EDIT,       // spin control with editable text field
            CTRL_BTN,            // button control
            CTRL_BTN_EDIT        // button plus editable text field
        }

        /// <summary>
        ///  data model for cfgGridView
        /// </summary>
        public struct TCell
        {
            public object obj;
            public bool isEnabled;
            public bool isLocked;
            public int backColor;
        }

        /// <summary>
        /// defines columns in CfgGridView
        /// </summary>
        public enum enmCfgColIndex
        {
            COL_Nr = 0,

            //' visibility
            COL_Name,            // param name
            COL_Fullpath,        // full path of param

            // visibility and editability
            COL_Val,             // current value
            COL_Min,             // minimum
            COL_Max,             // maximum
            COL_Default,         // default value

            COL_Dscrp,           // description
            COL_HelpID,          // WinHelp ID
            COL_DataType,        // data type
            COL_CtrlType,        // Control type
            COL_StepWidth,       // step width of spin control
            COL_EnumName,        // name of enum in definition file
            COL_Optional,        // TRUE-optional
            COL_ReStart,         // show restart symbol? Yes/No/InitialReady

            COL_DisplayRights,   // visibility rights
            COL_AccessRights,    // editing rights

            COL_Key              // key of parameter
        }


        /// <summary>
        /// named symbolic constants instead of parameter colums of parameter translation table
        /// </summary>
        public enum DataSourceType
        {
            SRC_CfgFile,    // data source is configuration file
            SRC_Extern      // data source is an extern source
        }


        /// <summary>
        /// Parameter Restart type
        /// </summary>
        /// <remarks></remarks>
        public enum enmCfgRestart
        {
            RS_NO,
            RS_RESTART,
            RS_REINITPART
        }


        public const string NODEDUMMY = ":";
        public const short NODEROOT = 1;
        public const short NODEFILE = 2;
        public const short NODESECTION = 3;
        public const short NODEITEM = 4;

        public static readonly string gcstrRules = "<Rules>";

        /// <summary>
        /// types of nodes in configuration tree
        /// </summary>
        public enum enmNodeType
        {
            NT_NOTDEFINED,
            NT_COMMON,       //for common comments before declerations of sections and parameters
            NT_SECTION,
            NT_PARAM,
            NT_VIEW,
            NT_VIEWSECTION,
            NT_VIEWPARAM,
            NT_INCLUDE
        }

        /// <summary>
        /// type of error status
        /// </summary>
        /// <remarks></remarks>
        public enum enmErrorType
        {
            errNoError,
            errWarning,
            errCritical
        }

        private CfgDecl()
        {
            //no instances allowed
        }
    }
}
