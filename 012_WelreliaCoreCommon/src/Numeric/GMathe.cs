using System;

namespace Welrelia.Core.Common
{
	/// <summary>
	/// Small math helpers used by the 3D model (squares and angle conversions).
	/// </summary>
	public class GMathe
	{
		/// <summary> returns value * value </summary>
		public static double Sqr(double value)
		{
			return value * value;
		}

		/// <summary> converts degrees to radians </summary>
		public static double Deg2Rad(double degree)
		{
			return degree * Math.PI / 180.0;
		}

		/// <summary> converts radians to degrees </summary>
		public static double Rad2Deg(double radian)
		{
			return radian * 180.0 / Math.PI;
		}
	}
}
