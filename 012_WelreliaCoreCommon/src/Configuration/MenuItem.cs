/*
 * Holds a menu entry's name and caption together with an ICommand and a CfgNode, all as unchecked
 * get/set properties with no logic.
 */
namespace Welrelia.Core.Common.Configuration
{
    public class MenuItem
    {
        private string mName;
        private string mCaption;
        private ICommand mCommand;
        private CfgNode mNode;

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value; }
        }

        public CfgNode Node
        {
            get { return mNode; }
            set { mNode = value; }
        }

        public ICommand Command
        {
            get { return mCommand; }
            set { mCommand = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
    }
}
