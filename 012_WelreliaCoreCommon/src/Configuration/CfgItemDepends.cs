/*
 * Describes one dependency of a configuration node on a parameter: the parameter's full path, a
 * condition name, the owning node and the configuration it belongs to. The parameter is resolved
 * lazily through the configuration's main view.
 */
namespace Welrelia.Core.Common.Configuration
{
    public class CfgItemDepends
    {
        private CfgParameter mParameter;
        private string mFullPath;
        private string mConditionName;
        private CfgConfiguration mCfgConfiguration;
        private CfgNode mOwner;

        public CfgConfiguration Configuration
        {
            get { return mCfgConfiguration; }
            set { mCfgConfiguration = value; }
        }

        public CfgNode Owner
        {
            get { return mOwner; }
            set { mOwner = value; }
        }

        public string FullPath
        {
            get { return mFullPath; }
            set { mFullPath = value; }
        }

        public string ConditionName
        {
            get { return mConditionName; }
            set { mConditionName = value; }
        }

        public CfgParameter Parameter
        {
            get
            {
                // Configuration must be set before the first read, or this throws
                // NullReferenceException; a lookup that finds nothing stays null, so it is tried
                // again on each read.
                if (mParameter == null)
                {
                    mParameter = this.Configuration.Views.MainView.FindParameter(mFullPath);
                }

                return mParameter;
            }
        }

        public CfgItemDepends Copy(CfgConfiguration pCfgConfig, CfgNode pOwner)
        {
            CfgItemDepends copy = null;

            // The copy takes the given configuration and owner and the same condition name and full
            // path; the cached parameter is not carried over, so the copy resolves its own on first read.
            copy = new CfgItemDepends();
            copy.Configuration = pCfgConfig;
            copy.Owner = pOwner;
            copy.ConditionName = mConditionName;
            copy.FullPath = mFullPath;

            return copy;
        }
    }
}
