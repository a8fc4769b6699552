/*
 * Holds the X and Y coordinates of a touch point, both zero when built without arguments.
 */
namespace Infragistics.Controls
{
	internal class TouchPointInfo
	{
		public TouchPointInfo(double x , double y)
		{
			this.X = x;
			this.Y = y;
		}

		public TouchPointInfo() { }

		public double X { get; set; }
		public double Y { get; set; }
	}
}
