/*
 * Measures how far a data point lies from a grid point in the XY plane, ignoring Z, by city-block
 * or straight-line distance. Length is recomputed on every read.
 */
using System;

namespace Infragistics
{
	internal class GridDistance
	{
		public GridDistance()
			: this(SurfaceGridDistanceMeasure.CityBlock)
		{

		}

		public GridDistance(SurfaceGridDistanceMeasure measure)
		{
			Measure = measure;
		}

		internal XYZ GridPoint
		{
			get;
			set;
		}

		internal XYZ DataPoint
		{
			get;
			set;
		}

		public double Length
		{
			get { return Calculate(); }
		}

		public SurfaceGridDistanceMeasure Measure
		{
			get;
			set;
		}

		protected double Calculate()
		{
			double d = double.NaN;
			// If either end is unset, the result is NaN.
			if (GridPoint == null || DataPoint == null)
			{
				return d;
			}
			double x = Math.Abs(GridPoint.X - DataPoint.X);
			double y = Math.Abs(GridPoint.Y - DataPoint.Y);
			if (Measure == SurfaceGridDistanceMeasure.CityBlock)
			{
				// For example, offsets 3 and 4 give 7 here and 5 by the Pythagorean measure.
				d = x + y;
			}
			else if (Measure == SurfaceGridDistanceMeasure.Pythagorean)
			{
				d = Math.Sqrt(x * x + y * y);
			}
			return d;
		}

		public override string ToString()
		{
			return Length.ToString("N4") + " distance to data " + DataPoint;
		}
	}
}
