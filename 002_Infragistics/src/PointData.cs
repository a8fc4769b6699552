/*
 * A plain point of the path data: an x and a y, made from two numbers or from a XAML Point.
 */
using Windows.Foundation;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class PointData
	{
		public PointData(double x, double y)
		{
			this.X = x;
			this.Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static PointData FromPoint(Point point)
		{
			return new PointData(point.X, point.Y);
		}
	}
}
