/*
 * Mirrors a XAML PathFigure as plain data. The internal constructor copies the start point and
 * wraps each segment in the matching SegmentData subtype. ScaleByViewport, Serialize and
 * GetPointsOverride each handle the start point first, then hand off to every segment in order.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using System.Text;


namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class PathFigureData : IVisualData
	{
		/// <summary>
		/// Starts with a NaN, NaN start point and an empty segment list.
		/// </summary>
		public PathFigureData()
		{
			this.StartPoint = new PointData(double.NaN, double.NaN);
			this.Segments = new List<SegmentData>();
		}

		internal PathFigureData(PathFigure fig)
		{
			this.Segments = new List<SegmentData>();
			this.StartPoint = PointData.FromPoint(fig.StartPoint);
			for (int i = 0; i < fig.Segments.Count; i++)
			{
				var segment = fig.Segments[i];
				SegmentData data = null;
				// Each segment is matched by its runtime type to one of five data classes, and the
				// list keeps the figure's segment order.
				if (segment is LineSegment)
				{
					data = new LineSegmentData((LineSegment)segment);
				}
				else if (segment is PolyLineSegment)
				{
					data = new PolylineSegmentData((PolyLineSegment)segment);
				}
				else if (segment is ArcSegment)
				{
					data = new ArcSegmentData((ArcSegment)segment);
				}
				else if (segment is PolyBezierSegment)
				{
					data = new PolyBezierSegmentData((PolyBezierSegment)segment);
				}
				else if (segment is BezierSegment)
				{
					data = new BezierSegmentData((BezierSegment)segment);
				}
				// A segment kind without a data class (the quadratic Beziers) is left out, so
				// the list holds no null.
				if (data != null)
				{
					this.Segments.Add(data);
				}
			}
		}
		
		public PointData StartPoint
		{
			get;
			set;
		}

		public List<SegmentData> Segments
		{
			get;
			set;
		}

		/// <summary>
		/// Writes an object literal with unquoted keys: startPoint, then a segments array holding
		/// each segment's own block. Entries are joined by ", " with no trailing separator.
		/// </summary>
		public string Serialize()
		{
			var str = new StringBuilder();
			str.AppendLine("{");
			// A null start point drops the startPoint key, but segments are still written.
			if (this.StartPoint != null)
			{
				str.AppendLine("startPoint: { x: " + this.StartPoint.X + ", y: " + this.StartPoint.Y + "}, ");
			}
			str.AppendLine("segments: [");
			for (int i = 0; i < this.Segments.Count; i++)	
			{
				if (i != 0)
				{
					str.Append(", ");
				}
				str.Append(this.Segments[i].Serialize());
			}
			str.AppendLine("]");
			str.AppendLine("}");
			return str.ToString();
		}

		/// <summary>
		/// Maps absolute coordinates into the viewport's unit space. With Left 100 and Width 200,
		/// an x of 300 becomes (300 - 100) / 200 = 1.
		/// </summary>
		internal void ScaleByViewport(RectData viewport)
		{
			if (this.StartPoint != null)
			{
				this.StartPoint = new PointData((this.StartPoint.X - viewport.Left) / viewport.Width, (this.StartPoint.Y - viewport.Top) / viewport.Height);
			}
			for (int i = 0; i < this.Segments.Count; i++)
			{
				Segments[i].ScaleByViewport(viewport);
			}
		}
		public void GetPointsOverride(List<List<PointData>> points, GetPointsSettings settings)
		{		
			var current = new List<PointData>();
			// The list is added before it is filled, so a figure with no segments still yields one
			// list.
			points.Add(current);

			// When start points are ignored, the list begins with the first segment's points.
			if (!settings.IgnoreFigureStartPoint)
			{
				current.Add(new PointData(StartPoint.X, StartPoint.Y));
			}
			for (int i = 0; i < Segments.Count; i++)
			{
				Segments[i].GetPointsOverride(current, settings);
			}
		}
	}
}
