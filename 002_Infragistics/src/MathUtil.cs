/*
 * Numeric helpers shared by the geometry code.
 */
using System;

namespace Infragistics
{
	public static class MathUtil
	{
		/// <summary>
		/// Converts an angle in degrees to radians: 180 gives pi.
		/// </summary>
		public static double Radians(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}
	}
}
