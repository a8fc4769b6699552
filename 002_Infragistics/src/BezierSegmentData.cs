/*
 * Holds one cubic Bezier segment as three points: the two control points, then the end point, in
 * the order the XAML segment gives them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class BezierSegmentData : SegmentData
	{
		public BezierSegmentData()
		{
			this.Points = new List<PointData>();
		}

		/// <summary>
		/// This constructor always fills exactly three entries; the parameterless one leaves the
		/// list empty.
		/// </summary>
		internal BezierSegmentData(BezierSegment segment)
		{
			this.Points = new List<PointData>();
			this.Points.Add(PointData.FromPoint(segment.Point1));
			this.Points.Add(PointData.FromPoint(segment.Point2));
			this.Points.Add(PointData.FromPoint(segment.Point3));
		}
		public override string Type
		{
			get
			{
				return "Bezier";
			}
		}

		public List<PointData> Points
		{
			get;
			set;
		}

		/// <summary>
		/// Writing stops at the first null entry, so any points after a null are left out of the
		/// text.
		/// </summary>
		protected override string SerializeOverride()
		{
			var str = new StringBuilder();
			str.AppendLine("points: [");
			for (int i = 0; i < this.Points.Count; i++)
			{
				if (this.Points[i] == null)
				{
					break;
				}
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
		/// Scaling also stops at the first null entry, which leaves any later points unscaled.
		/// </summary>
		public override void ScaleByViewport(RectData viewport)
		{
			for (int i = 0; i < Points.Count; i++)
			{
				if (Points[i] == null)
				{
					break;
				}
				Points[i] = new PointData((Points[i].X - viewport.Left) / viewport.Width, (Points[i].Y - viewport.Top) / viewport.Height);
			}
		}

		/// <summary>
		/// Control points are appended along with the end point, so the flattened list holds the
		/// control polygon, not samples along the curve.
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
