/*
 * Lays a rectangular grid over the XY bounds of scattered data points, with one column per distinct
 * X and one row per distinct Y, capped at MaximumPointsX columns and MaximumPointsY rows, and fills
 * each grid point's Z through a DataInterpolator. A grid point's neighbors are the data points in
 * the four grid cells around it, that is, at most one grid step away along each axis, or all the
 * data where none lies so near.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics
{
	internal class SurfaceGrid
	{
		// Distances closer than this count as equal, and as this long when weighting.
		private const double Tolerance = 1e-9;

		private IList<XYZ> _data = new List<XYZ>();
		private double _stepX;
		private double _stepY;

		public SurfaceGrid()
		{
			this.Points = new GridDictionary();
		}

		public int MaximumPointsX { get; set; }

		public int MaximumPointsY { get; set; }

		public SurfaceGridDataInterpolation DataInterpolation { get; set; }

		public SurfaceGridDistanceMeasure DistanceMeasure { get; set; }

		public GridDictionary Points { get; private set; }

		public void Update(IList<XYZ> data)
		{
			this._data = data;
			this.Points.Clear();
			if (data.Count == 0)
			{
				return;
			}

			double minX = data.Min(p => p.X), minY = data.Min(p => p.Y);
			int cols = Math.Max(1, Math.Min(this.MaximumPointsX, data.Select(p => p.X).Distinct().Count()));
			int rows = Math.Max(1, Math.Min(this.MaximumPointsY, data.Select(p => p.Y).Distinct().Count()));
			this._stepX = cols > 1 ? (data.Max(p => p.X) - minX) / (cols - 1) : 0;
			this._stepY = rows > 1 ? (data.Max(p => p.Y) - minY) / (rows - 1) : 0;
			for (int row = 0; row < rows; row++)
			{
				for (int col = 0; col < cols; col++)
				{
					var point = new GridPoint { X = minX + col * this._stepX, Y = minY + row * this._stepY };
					point.Location = new GridLocation { Row = row, Col = col };
					this.Points[point.Location] = point;
				}
			}

			new DataInterpolator(this).Update(this.Points.Values.ToList());
		}

		public IList<XYZ> GetNeighbors(GridPoint point)
		{
			var near = this._data.Where(p => Math.Abs(p.X - point.X) <= this._stepX + Tolerance
				&& Math.Abs(p.Y - point.Y) <= this._stepY + Tolerance).ToList();
			// Where the data is sparse and none lies so near, every data point is a neighbor.
			return near.Count > 0 ? near : this._data;
		}

		public GridDistance GetDistance(GridPoint point, XYZ dataPoint)
		{
			return new GridDistance(this.DistanceMeasure) { GridPoint = point, DataPoint = dataPoint };
		}

		/// <summary>
		/// The inverse-distance weight of a data point for a grid point: one over the squared distance.
		/// </summary>
		public double? GetWeight(GridPoint point, XYZ dataPoint)
		{
			double d = Math.Max(this.GetDistance(point, dataPoint).Length, Tolerance);
			return 1.0 / (d * d);
		}

		public bool IsEqual(double a, double b)
		{
			return Math.Abs(a - b) <= Tolerance;
		}
	}
}
