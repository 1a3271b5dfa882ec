using System;

namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// infrastructure for a view definition
    /// consists of a key
    /// and a name
    /// </summary>
    public class CfgView
    {
        private string mKey;

        private string mName;

        private CfgSection mRootSection;

        private CfgConfiguration mConfiguration;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public CfgView()
        {
            mRootSection = new CfgSection();
            mRootSection.Key = "<ROOT>";
            mRootSection.Name = "Application";
            mRootSection.ExpandView = true;
        }


        /// <summary>
        /// gets or sets the key
        /// </summary>
        public string Key
        {
            get
            {
                return mKey;
            }
            set
            {
                mKey = value;
            }
        }


        /// <summary>
        ///  gets or sets the name
        /// </summary>
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }


        /// <summary>
        ///  gets the root section
        /// </summary>
        public CfgSection RootSection
        {
            get
            {
                return mRootSection;
            }
        }


        /// <summary>
        ///  gets the section collection of root section
        /// </summary>
        public CfgSections Sections
        {
            get
            {
                return mRootSection.Sections;
            }
        }


        /// <summary>
        ///  gets the parameter collection of root section
        /// </summary>
        public CfgParameters Parameters
        {
            get
            {
                return mRootSection.Parameters;
            }
        }


        /// <summary>
        /// finds the specified parameter
        /// </summary>
        /// <param name="strParamFullPath">full path of parameter</param>
        /// <returns>the found parameter
        /// if not found null is returned</returns>
        public CfgParameter FindParameter(string strParamFullPath)
        {
            CfgParameter RetVal = null;
            string[] arrParamParts = null;
            CfgSection objSec = null;
            int i = 0;

            try
            {

                if (Microsoft.VisualBasic.Strings.InStr(strParamFullPath, ":", Microsoft.VisualBasic.CompareMethod.Binary) <= 0)
                {
                    // full path
                    arrParamParts = Microsoft.VisualBasic.Strings.Split(strParamFullPath, "\\", -1, Microsoft.VisualBasic.CompareMethod.Binary);

                    objSec = Sections[arrParamParts[1]];
                    for (i = 2; i <= (arrParamParts.GetUpperBound(0) - 1); i++)
                    {
                        objSec = objSec.Sections[arrParamParts[i]];
                    }

                    RetVal = objSec.Parameters[arrParamParts[i]];
                }

                return RetVal;

            }
            catch (Exception e)
            {
                throw new WelreliaException(ConfigurationError.ParameterNotFound, e, strParamFullPath);
            }
        }


        internal void SetConfiguration(CfgConfiguration configuration)
        {
            mConfiguration = configuration;
            mRootSection.Configuration = mConfiguration;
        }
    }

}
