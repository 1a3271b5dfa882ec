/*
 * A configuration section: sub-sections and parameters below one key, the configuration it
 * belongs to and whether a view shows it expanded.
 */
namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Each collection is given this section as its Parent in the constructor.
    /// </summary>
    public class CfgSection : CfgNode
    {
        /// <summary>
        /// Not set by the constructor; it stays null until assigned.
        /// </summary>
        private CfgConfiguration mConfiguration;
        private bool mExpandView;
        private CfgSections mSections;
        private CfgParameters mParameters;

        public CfgSection()
        {
            mSections = new CfgSections();
            mSections.Parent = this;
            mParameters = new CfgParameters();
            mParameters.Parent = this;
        }

        public CfgConfiguration Configuration
        {
            get { return mConfiguration; }
            set { mConfiguration = value; }
        }

        public bool ExpandView
        {
            get { return mExpandView; }
            set { mExpandView = value; }
        }

        public CfgSections Sections
        {
            get { return mSections; }
            set { mSections = value; }
        }

        public CfgParameters Parameters
        {
            get { return mParameters; }
            set { mParameters = value; }
        }

        /// <summary>
        /// Passes the section itself with an empty key, where the base passes the parent and key,
        /// giving the section form of the path.
        /// </summary>
        public override string FullPath
        {
            get { return CfgUtils.GetFullPath(this, ""); }
        }

        /// <summary>
        /// Evaluates only this node's own Enable and Visible rules and discards the returned error
        /// code; sub-sections and parameters are not visited.
        /// </summary>
        public void CheckDepends()
        {
            CheckDependsCtrls();
        }
    }
}
