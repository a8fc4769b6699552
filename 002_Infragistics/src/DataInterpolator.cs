/*
 * Fills each grid point's Z from the scattered data points that the grid reports as its neighbors,
 * using the grid's current interpolation mode. That mode is the largest Z among the nearest
 * neighbors, an inverse-distance-weighted sum, or the plain mean.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Infragistics
{
	internal class DataInterpolator
	{
		
		public SurfaceGrid Grid
		{
			get;
			private set;
		}

		public SurfaceGridDataInterpolation Interpolation
		{
			get { return Grid.DataInterpolation; }
		}

		public DataInterpolator(SurfaceGrid grid)
		{
			Grid = grid;
		}

		internal void Update(IList<GridPoint> gridPoints)
		{
			foreach (var gridPoint in gridPoints)
			{
				Update(gridPoint);
			}

		}

		internal void Update(GridPoint point)
		{
			var closestPoints = Grid.GetNeighbors(point);

			var z = Double.MinValue;

			if (Interpolation == SurfaceGridDataInterpolation.MaxClosestNeighbors)
			{
				var distances = new List<GridDistance>();
				double distanceMin = Double.MaxValue;
				foreach (var p in closestPoints)
				{
					var d = Grid.GetDistance(point, p);
					distances.Add(d);
					distanceMin = Math.Min(distanceMin, d.Length);
				}

				// Ties are matched with the grid's IsEqual rather than ==, so all neighbors at the
				// nearest distance compete. For example, with two neighbors both 2.0 away, the
				// larger of their Z values wins.
				var eqv = from d
								in distances
									where Grid.IsEqual(d.Length, distanceMin)
									select d;

				foreach (var d in eqv.ToList())
				{
					z = Math.Max(z, d.DataPoint.Z);
				}
			}
			else if (Interpolation == SurfaceGridDataInterpolation.InverseDistanceWeight)
			{
				double zWeightedSum = 0.0;
				double weightSum = 0.0;
				foreach (var p in closestPoints)
				{
					var w = Grid.GetWeight(point, p);
					zWeightedSum += w.Value * p.Z;
					weightSum += w.Value;
				}

				z = zWeightedSum / weightSum;
			}
			else if (Interpolation == SurfaceGridDataInterpolation.Average)
			{
				// With no neighbors the mean would divide by zero, so Z is set to 0 instead.
				if (closestPoints.Count == 0)
				{
					z = 0;
				}
				else
				{
					double zSum = 0.0;
					foreach (var p in closestPoints)
					{
						zSum += p.Z;
					}

					z = zSum / closestPoints.Count;
				}
			}

			point.Z = z;
		}
	}

}
