using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Support
{
	internal class LicenseGuard
	{
		#region DllNames
		[DllImport("something.dll",
			ExactSpelling=true, 
			CharSet=CharSet.Auto, 
			CallingConvention=CallingConvention.StdCall)]
		public static extern void z();

		[DllImport("something.dll",
			ExactSpelling=true, 
			CharSet=CharSet.Auto, 
			CallingConvention=CallingConvention.StdCall)]
		public static extern byte aa(byte value);

		public static void EnsureLoaded()
		{
		}

		private static bool x = false;	
		public static void ShowWarningOnce()
		{
			if (!x)
			{
				x = true;
				MessageBox.Show(DecodeText("") + Environment.NewLine + DecodeText(""), DecodeText(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		public static string DecodeText(string value)
		{
			string tmp = "";
			for (int i = 0; i < value.Length; i++)
			{
				tmp += (char)(255 - (byte)value[i]);
			}
			return tmp;
		}

		static bool y = false;
		#endregion
	}
}
