/*
 * Holds the points of a poly-Bezier segment in XAML order, where each run of three is two control
 * points and an end point. Scaling, flattening and text output treat them like a polyline.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using System.Text;
using System.Linq;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class PolyBezierSegmentData : SegmentData
	{
		public PolyBezierSegmentData()
		{
			this.Points = new List<PointData>();
		}

		internal PolyBezierSegmentData(PolyBezierSegment poly)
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
				// The type tag written is PolyBezierSpline.
				return "PolyBezierSpline";
			}
		}

		public List<PointData> Points
		{
			get;
			set;
		}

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


		public override void ScaleByViewport(RectData viewport)
		{
			for (int i = 0; i < Points.Count; i++)
			{
				Points[i] = new PointData((Points[i].X - viewport.Left) / viewport.Width, (Points[i].Y - viewport.Top) / viewport.Height);
			}
		}


		/// <summary>
		/// Every point, control points included, is appended unchanged. The curve is not sampled,
		/// so six points make six entries.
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
