/*
 * Random generator settings panel; WPFData is also its DataContext, so the boxes edit the
 * current RandomGeneratorData.
 */
using System.Windows.Controls;
using Butler.Library.WSContracts.RandomGenerator;

namespace Butler.Library.Processors.GUI.RandomGenerator_GUI
{
    public partial class RandomGeneratorMain : UserControl
    {
        private RandomGeneratorData mWPFData;

        public RandomGeneratorMain()
        {
            InitializeComponent();
            WPFData = new RandomGeneratorData();
        }

        public RandomGeneratorData WPFData
        {
            get { return mWPFData; }
            set
            {
                mWPFData = value;
                DataContext = mWPFData;
            }
        }
    }
}
