/*
 * Holds the end point of a straight line segment. Scaling maps it into viewport units, and
 * flattening adds only that point, since the line starts at whatever point precedes it in the
 * list.
 */
using Windows.UI.Xaml.Media;
using System.Collections.Generic;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class LineSegmentData : SegmentData
	{
		public LineSegmentData()
		{
			// Stays NaN, NaN until a point is set.
			this.Point = new PointData(double.NaN, double.NaN);
		}

		internal LineSegmentData(LineSegment seg)
		{
			this.Point = PointData.FromPoint(seg.Point);
		}
		
		public override string Type
		{
			get
			{
				return "Line";
			}
		}

		public PointData Point
		{
			get;
			set;
		}

		protected override string SerializeOverride()
		{
			return "point: { x: " + this.Point.X + ", y: " + this.Point.Y + "}";
		}

		public override void ScaleByViewport(RectData viewport)
		{
			this.Point = new PointData((this.Point.X - viewport.Left) / viewport.Width, (this.Point.Y - viewport.Top) / viewport.Height);
		}

		public override void GetPointsOverride(List<PointData> current, GetPointsSettings settings)
		{
			current.Add(new PointData(this.Point.X, this.Point.Y));
		}
	}
}
