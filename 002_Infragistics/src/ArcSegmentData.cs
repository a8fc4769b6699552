/*
 * Holds an elliptical arc's end point, radii, rotation and flags taken from a XAML ArcSegment.
 * Serialization writes all of them, while flattening reduces the arc to its end point.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class ArcSegmentData : SegmentData
	{
		/// <summary>
		/// Defaults are a NaN end point, a small arc, a counterclockwise sweep and zero rotation;
		/// SizeX and SizeY stay 0.
		/// </summary>
		public ArcSegmentData()
		{
			this.Point = new PointData(double.NaN, double.NaN);
			this.IsLargeArc = false;
			this.IsCounterClockwise = true;
			this.RotationAngle = 0;
		}
		internal ArcSegmentData(ArcSegment arc)
		{
			this.Point = PointData.FromPoint(arc.Point);
			this.IsLargeArc = arc.IsLargeArc;
			// Only Counterclockwise maps to true; a clockwise sweep gives false.
			this.IsCounterClockwise = arc.SweepDirection == SweepDirection.Counterclockwise;
			this.SizeX = arc.Size.Width;
			this.SizeY = arc.Size.Height;
			this.RotationAngle = arc.RotationAngle;
		}
		public override string Type
		{
			get
			{
				return "Arc";
			}
		}

		public PointData Point
		{
			get;
			set;
		}
		public bool IsLargeArc
		{
			get;
			set;
		}

		public bool IsCounterClockwise
		{
			get;
			set;
		}

		public double SizeX
		{
			get;
			set;
		}

		public double SizeY
		{
			get;
			set;
		}

		public double RotationAngle
		{
			get;
			set;
		}

		protected override string SerializeOverride()
		{
			return "point: { x: " + this.Point.X + ", y: " + this.Point.Y + " }, " + 
				"isLargeArc: " + (this.IsLargeArc ? "true" : "false") + ", " +
				"isCounterClockwise: " + (this.IsCounterClockwise ? "true" : "false") + ", " +
				"sizeX: " + this.SizeX + ", " +
				"sizeY: " + this.SizeY + ", " +
				"rotationAngle: " + this.RotationAngle;
		}

		/// <summary>
		/// Radii are lengths, so they are divided by the viewport size without subtracting Left or
		/// Top. A radius of 50 in a 200-wide viewport becomes 0.25. RotationAngle is not changed.
		/// </summary>
		public override void ScaleByViewport(RectData viewport)
		{
			this.Point = new PointData((this.Point.X - viewport.Left) / viewport.Width, (this.Point.Y - viewport.Top) / viewport.Height);
			this.SizeX /= viewport.Width;
			this.SizeY /= viewport.Height;
		}


		/// <summary>
		/// Only the end point is added, so the curve between the previous point and this one is not
		/// sampled.
		/// </summary>
		public override void GetPointsOverride(List<PointData> current, GetPointsSettings settings)
		{
			current.Add(new PointData(this.Point.X, this.Point.Y));
		}
	}
}
