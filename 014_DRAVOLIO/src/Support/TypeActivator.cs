using System;
using System.Reflection;
using log4net;
using DRAVOLIO.XTrace.Rendering;

namespace Support
{
	internal class TypeActivator
	{
		public TypeActivator()
		{
			LicenseGuard.EnsureLoaded();
		}

		#region CreateInstance
		public static object CreateInstance(System.Type type)
		{
			LicenseGuard.EnsureLoaded();
			object retVal = null;

			if (type != null)
			{
				try
				{
					retVal = type.InvokeMember(
						null, 
						BindingFlags.DeclaredOnly | 
						BindingFlags.Public | 
						BindingFlags.NonPublic | 
						BindingFlags.Instance | 
						BindingFlags.CreateInstance, 
						null,
						null, 
						null);
				}
				catch (Exception e)
				{
					RenderManager.GetInstance().Logger.Warn(
						LicenseGuard.DecodeText("") + type.AssemblyQualifiedName + 
						LicenseGuard.DecodeText("") + type.AssemblyQualifiedName + LicenseGuard.DecodeText(""), e);
				}
			}

			return retVal;
		}

		public static object CreateInstanceByName(string typename)
		{
			LicenseGuard.EnsureLoaded();
			System.Type t = System.Type.GetType(typename);

			if (t != null)
			{
				return CreateInstance(t);
			}

			RenderManager.GetInstance().Logger.Warn(LicenseGuard.DecodeText("") + typename + LicenseGuard.DecodeText("") + typename);

			return null;
		}
		#endregion
	}
}
