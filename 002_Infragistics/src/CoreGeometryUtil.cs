/*
 * Angle helpers shared by the geometry code.
 */
namespace Infragistics
{
	public static class CoreGeometryUtil
	{
		/// <summary>
		/// Brings an angle in degrees into the range [0, 360): 450 gives 90 and -90 gives 270.
		/// </summary>
		public static double SimplifyAngle(double angle)
		{
			angle %= 360.0;
			return angle < 0 ? angle + 360.0 : angle;
		}
	}
}
