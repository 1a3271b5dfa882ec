using System;
using System.IO;
using System.Configuration;

namespace Welrelia.Core.Common
{
	public class DirectoryProvider
	{
		public static DirectoryInfo ApplicationDirectory()
		{
			return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		}

		public static DirectoryInfo LogDirectory()
		{
			return SubDirectory(ApplicationDirectory(), "LogFiles");
		}

		public static DirectoryInfo Flashes_ectDirectory()
		{
			return new DirectoryInfo(Path.GetFullPath(Path.Combine(ApplicationDirectory().FullName, ConfigurationManager.AppSettings["PathToFlashesEct"])));
		}

		public static DirectoryInfo MachineDataDirectory()
		{
			//try to find the settings
			if (ContainsSetting("MachineDataDirectory"))
			{
				var path = Path.GetFullPath(Path.Combine(ApplicationDirectory().FullName, ConfigurationManager.AppSettings["MachineDataDirectory"]));
				var result = new DirectoryInfo(path);

				if (result.Exists)
					return result;
			}

			//search for the directory
			var cur = ApplicationDirectory();
			while (cur != null)
			{
				var dirs = cur.GetDirectories("MachineData");
				if (dirs.Length > 0) //We found it!
					return dirs[0];

				cur = cur.Parent;
			}

			//inform user, we can only throw an exception or return null, because we have more error channels
			throw new DirectoryNotFoundException(WelreliaException.RetrieveErrorText(CoreError.MachinedataDirectoryNotFound, ApplicationDirectory().FullName));
		}

		public static DirectoryInfo SystemDirectory()
		{
			//try to find the settings
			if (ContainsSetting("SystemDirectory"))
			{
				var path = Path.GetFullPath(Path.Combine(ApplicationDirectory().FullName, ConfigurationManager.AppSettings["SystemDirectory"]));
				var result = new DirectoryInfo(path);

				if (result.Exists)
					return result;
			}

			//search using hardcoded structre
			var systemDir = SubDirectory(MachineDataDirectory(), "System");
			if (systemDir.Exists)
				return systemDir;

			//throw exception if none found
			throw new DirectoryNotFoundException(WelreliaException.RetrieveErrorText(CoreError.SystemDirectoryNotFound, systemDir.FullName));
		}


		public static DirectoryInfo CommonDirectory()
		{
			//try to find the settings
			if (ContainsSetting("CommonDirectory"))
			{
				var path = Path.GetFullPath(Path.Combine(ApplicationDirectory().FullName, ConfigurationManager.AppSettings["CommonDirectory"]));
				var result = new DirectoryInfo(path);

				if (result.Exists)
					return result;
			}

			//search in hardcoded structre
			var commonDir = SubDirectory(MachineDataDirectory(), "Common");
			if (commonDir.Exists)
				return commonDir;

			//throw exception if none found
			throw new DirectoryNotFoundException(WelreliaException.RetrieveErrorText(CoreError.CommonDirectoryNotFound, commonDir.FullName));
		}

		public static DirectoryInfo ConfigDirectory()
		{
			//try to find the settings
			if (ContainsSetting("ConfigDirectory"))
			{
				var path = Path.GetFullPath(Path.Combine(ApplicationDirectory().FullName, ConfigurationManager.AppSettings["ConfigDirectory"]));
				var result = new DirectoryInfo(path);

				if (result.Exists)
					return result;
			}

			//search in hardcoded structure
			var configDirectory = SubDirectory(CommonDirectory(), "Config");
			if (configDirectory.Exists)
				return configDirectory;

			//throw exception if none found
			throw new DirectoryNotFoundException(WelreliaException.RetrieveErrorText(CoreError.ConfigDirectoryNotFound, configDirectory.FullName));
		}

		public static String VersionInfoFile()
		{
			if (ConfigurationManager.AppSettings.GetValues("VersionInfoFile") != null)
			{
				return ConfigurationManager.AppSettings["VersionInfoFile"];
			}

			return "Version.txt";
		}

		public static DirectoryInfo NUnitConfigurationDirectory()
		{
			//search for the directory
			var cur = ApplicationDirectory();
			while (cur != null)
			{
				var dirs = cur.GetDirectories("NUnitConfiguration");
				if (dirs.Length > 0) //We found it!
					return dirs[0];

				cur = cur.Parent;
			}

			//inform user, we can only throw an exception or return null, because we have more error channels
			throw new DirectoryNotFoundException(WelreliaException.RetrieveErrorText(CoreError.MachinedataDirectoryNotFound, ApplicationDirectory().FullName));
		}

		private static DirectoryInfo SubDirectory(DirectoryInfo dir, string name)
		{				                                             
			return new DirectoryInfo(dir.FullName + "\\" + name + "\\");
		}

		private static Boolean ContainsSetting(String settingName)
		{
			return Array.Exists(ConfigurationManager.AppSettings.AllKeys, s => s == settingName);
		}

	}
}
