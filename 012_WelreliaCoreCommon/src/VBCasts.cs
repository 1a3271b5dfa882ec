using System;
using System.Globalization;

namespace Welrelia.Core.Common
{
	/// <summary>
	/// Declaration of functions implementing behaviour of VisualBasic cast functions. 
	/// </summary>
	internal class VBCasts
	{
		private VBCasts()
		{
		}

		#region To String
		/// <summary>
		/// Converts an object to a string.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static string CStr(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return string.Empty;
				}
				return oValue.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}
		#endregion

		#region To Char
		/// <summary>
		/// Converts an object to a char.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static char CChar(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return '\0';
				}
				char[] oArray = oValue.ToString().ToCharArray();
				if (oArray.Length == 1)
				{
					return oArray[0];
				}
				return '\0';
			}
			catch
			{
				return '\0';
			}
		}
		#endregion

		#region To Boolean
		/// <summary>
		/// Converts an object to a boolean.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static bool CBool(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return false;
				}
				else if (oValue.ToString().ToLower() == "true")
				{
					return true;
				}
				double oDouble = 0;
				if (double.TryParse(oValue.ToString().Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					return oDouble != 0;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region To Int
		/// <summary>
		/// Converts an object to an int.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static int CInt(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					if ((oDouble <= int.MaxValue) && (oDouble >= int.MinValue))
					{
						return (int)(Math.Round(oDouble));
					}
					return 0;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To Short
		/// <summary>
		/// Converts an object to a short.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static short CShort(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					if ((oDouble <= short.MaxValue) && (oDouble >= short.MinValue))
					{
						return (short)(Math.Round(oDouble));
					}
					return 0;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To Long
		/// <summary>
		/// Converts an object to a long.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static long CLng(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					if ((oDouble <= long.MaxValue) && (oDouble >= long.MinValue))
					{
						return (long)(Math.Round(oDouble));
					}
					return 0;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To Float
		/// <summary>
		/// Converts an object to a float.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static float CFloat(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					if ((oDouble <= float.MaxValue) && (oDouble >= float.MinValue))
					{
						return (float)oDouble;
					}
					return 0;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To Decimal
		/// <summary>
		/// Converts an object to a decimal.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static decimal CDec(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					if (((decimal)oDouble <= decimal.MaxValue) && ((decimal)oDouble >= decimal.MinValue))
					{
						return (decimal)oDouble;
					}
					return 0;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To Double
		/// <summary>
		/// Converts an object to a double.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static double CDbl(object oValue)
		{
			try
			{
				if ((oValue == null) || System.Convert.IsDBNull(oValue))
				{
					return 0;
				}
				string oString;
				double oDouble = 0;
				oString = oValue.ToString().Trim();
				if (double.TryParse(oString, NumberStyles.Any, CultureInfo.CurrentCulture, out oDouble))
				{
					return oDouble;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region To DateTime
		/// <summary>
		/// Converts an object to a DateTime.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static DateTime CDate(object oValue)
		{
			string oString;
			oString = oValue.ToString().Trim();
			return System.DateTime.Parse(oString);
		}
		#endregion

		#region To Byte
		/// <summary>
		/// Converts an object to a byte.
		/// </summary>
		/// <param name="oValue">object to convert.</param>
		/// <returns>The converted object.</returns>
		[System.Diagnostics.DebuggerHidden()]internal static byte CByte(object oValue)
		{
			string oString;
			oString = oValue.ToString().Trim();
			return byte.Parse(oString);
		}
		#endregion
	}
}
