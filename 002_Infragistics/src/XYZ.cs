/*
 * A point of a surface: a scattered data point, or the base of a grid point whose Z the grid fills.
 */
namespace Infragistics
{
	internal class XYZ
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public override string ToString()
		{
			return "(" + X + ", " + Y + ", " + Z + ")";
		}
	}

	/// <summary>
	/// A point of the sampling grid, at a row and column of the grid.
	/// </summary>
	internal class GridPoint : XYZ
	{
		public GridLocation Location { get; set; }
	}

	/// <summary>
	/// A row and column of the sampling grid; two locations with the same row and column are equal.
	/// </summary>
	internal struct GridLocation
	{
		public int Row;
		public int Col;
	}
}
