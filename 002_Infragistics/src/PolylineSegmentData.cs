/*
 * Holds every vertex of a polyline segment in order, converted one by one from the XAML segment.
 * Scaling, flattening and text output all work over that same list.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using System.Text;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class PolylineSegmentData : SegmentData
	{
		public PolylineSegmentData()
		{
			this.Points = new List<PointData>();
		}

		internal PolylineSegmentData(PolyLineSegment poly)
		{
			this.Points = new List<PointData>();
			for (int i = 0; i < poly.Points.Count; i++)
			{
				this.Points.Add(PointData.FromPoint(poly.Points[i]));
			}
		}
		
		public override string Type
		{
			get
			{
				return "Polyline";
			}
		}

		public List<PointData> Points
		{
			get;
			set;
		}

		/// <summary>
		/// Points are joined with ", " inside brackets. Two points give points: [ followed by { x:
		/// 0, y: 0}, { x: 1, y: 1}].
		/// </summary>
		protected override string SerializeOverride()
		{
			var str = new StringBuilder();
			str.AppendLine("points: [");
			for (int i = 0; i < this.Points.Count; i++)
			{
				if (i != 0)
				{
					str.Append(", ");
				}
				str.Append("{ x: " + this.Points[i].X + ", y: " + this.Points[i].Y + "}");
			}
			str.AppendLine("]");
			return str.ToString();
		}

		/// <summary>
		/// Each entry is replaced by index with its unit-space value; an empty list is left as is.
		/// </summary>
		public override void ScaleByViewport(RectData viewport)
		{
			for (int i = 0; i < Points.Count; i++)
			{
				Points[i] = new PointData((Points[i].X - viewport.Left) / viewport.Width, (Points[i].Y - viewport.Top) / viewport.Height);
			}
		}

		/// <summary>
		/// New PointData objects are appended, so changing the flattened list does not change this
		/// segment's points.
		/// </summary>
		public override void GetPointsOverride(List<PointData> current, GetPointsSettings settings)
		{
			for (int i = 0; i < Points.Count; i++)
			{
				current.Add(new PointData(Points[i].X, Points[i].Y));
			}
		}
	}
}
