/*
 * The views of a configuration; the main view is made anew by each load of the files.
 */
namespace Welrelia.Core.Common.Configuration
{
    public class CfgViews
    {
        private readonly CfgConfiguration mConfiguration;
        private CfgView mMainView;

        internal CfgViews(CfgConfiguration configuration)
        {
            mConfiguration = configuration;
        }

        public CfgView MainView
        {
            get { return mMainView; }
        }

        public CfgView Add_MainView()
        {
            CfgView view = new CfgView();
            view.Key = "MainView";
            view.Name = "MainView";
            view.SetConfiguration(mConfiguration);
            mMainView = view;
            mConfiguration.MainViewAdded(view);
            return view;
        }
    }
}
