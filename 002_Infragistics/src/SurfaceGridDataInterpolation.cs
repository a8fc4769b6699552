namespace Infragistics
{
	/// <summary>
	/// How a grid point's value is taken from the data points around it.
	/// </summary>
	public enum SurfaceGridDataInterpolation
	{
		/// <summary>The largest value among the nearest data points.</summary>
		MaxClosestNeighbors,
		/// <summary>The values weighted by the inverse of their squared distance.</summary>
		InverseDistanceWeight,
		/// <summary>The mean of the values.</summary>
		Average
	}

	/// <summary>
	/// How the distance between a grid point and a data point is measured in the XY plane.
	/// </summary>
	public enum SurfaceGridDistanceMeasure
	{
		/// <summary>The sum of the X and Y offsets.</summary>
		CityBlock,
		/// <summary>The straight-line distance.</summary>
		Pythagorean
	}
}
