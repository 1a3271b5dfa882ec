/*
 * A configuration: its files, its views (the main view joins the sections of all files), the
 * users with the current one, and the history of parameter changes. The history manager is made
 * only when asked for at construction; it follows the main view each time that view is rebuilt.
 */
namespace Welrelia.Core.Common.Configuration
{
    public class CfgConfiguration
    {
        private readonly bool mWithHistory;
        private CfgFiles mCfgFiles;
        private CfgViews mViews;
        private CfgUser mCurrentUser;
        private CfgUsers mUsers = new CfgUsers();
        private HistoryManager mHistoryManager;
        private bool mAutoSave;
        private CfgDecl.DataSourceType mDataSourceType = CfgDecl.DataSourceType.SRC_CfgFile;
        private string mCfgExternPath;

        /// <param name="withHistory">true: changes made through the main view are recorded in
        /// the history file of the MachineData folder.</param>
        public CfgConfiguration(bool withHistory)
        {
            mWithHistory = withHistory;
            mCfgFiles = new CfgFiles();
            mCfgFiles.Config = this;
            mViews = new CfgViews(this);
            mCurrentUser = new CfgUser();
            mCurrentUser.UserGroups = "A";
        }

        public CfgFiles CfgFiles
        {
            get { return mCfgFiles; }
        }

        public CfgViews Views
        {
            get { return mViews; }
        }

        /// <summary>
        /// The user whose groups decide the display and access rights; at first a user of group A.
        /// </summary>
        public CfgUser CurrentUser
        {
            get { return mCurrentUser; }
            set { mCurrentUser = value; }
        }

        public CfgUsers Users
        {
            get { return mUsers; }
        }

        public HistoryManager HistoryManager
        {
            get { return mHistoryManager; }
        }

        /// <summary>
        /// true: every change of a parameter value saves its value file at once.
        /// </summary>
        public bool AutoSave
        {
            get { return mAutoSave; }
            set { mAutoSave = value; }
        }

        public CfgDecl.DataSourceType DataSourceType
        {
            get { return mDataSourceType; }
            set { mDataSourceType = value; }
        }

        public string CfgExternPath
        {
            get { return mCfgExternPath; }
            set { mCfgExternPath = value; }
        }

        internal void MainViewAdded(CfgView view)
        {
            if (!mWithHistory) return;
            if (mHistoryManager == null)
                mHistoryManager = new HistoryManager(view.RootSection);
            else
                mHistoryManager.SetRootSection(view.RootSection);
        }
    }
}
