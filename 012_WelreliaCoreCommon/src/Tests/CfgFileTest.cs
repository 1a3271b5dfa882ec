/*
 * Loads the configuration files from the LoadConfigFilesTest folder under the NUnit configuration
 * directory into a new configuration, then reads back one nested section and one of its
 * parameters.
 */
using System.IO;
using NUnit.Framework;
using Welrelia.Core.Common.Configuration;


namespace Welrelia.Core.Common.Tests
{
	[TestFixture, Category("CfgFile")]
	public class CfgFileTest
	{
		#region Private Fields
		private CfgConfiguration mCfgConfiguration;
		#endregion

		#region Public Tests
		/// <summary>
		/// This Test loads all cfg files from LoadConfigFilesTest and creates a configuration.
		/// </summary>
		[Test]
		public void LoadCfgFiles()
		{
			DirectoryInfo lAppPath;
			lAppPath = DirectoryProvider.NUnitConfigurationDirectory();
			mCfgConfiguration = new CfgConfiguration(false);
			// The folder path is built with a backslash separator, the same string being given to
			// SystemPath and to LoadFromFolder.
			mCfgConfiguration.CfgFiles.SystemPath = lAppPath.FullName + "\\LoadConfigFilesTest";
			mCfgConfiguration.CfgFiles.LoadFromFolder(lAppPath.FullName + "\\LoadConfigFilesTest", mCfgConfiguration);

			
			// The first assertion checks the section chain pvdc, Allgemeines, Config_Std; the
			// second expects its HWSimulators parameter to read as 0 through ValueAsInt.
			Assert.IsTrue(mCfgConfiguration.Views.MainView.Sections["pvdc"].Sections["Allgemeines"].Sections["Config_Std"] != null);
			Assert.IsTrue(mCfgConfiguration.Views.MainView.Sections["pvdc"].Sections["Allgemeines"].Sections["Config_Std"].Parameters["HWSimulators"].ValueAsInt == 0);
		}
		#endregion
	}
}
