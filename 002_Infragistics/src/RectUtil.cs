/*
 * Extension methods over the value type Windows.Foundation.Rect for placing chart elements:
 * centers, areas, edge points toward an anchor, squared distances, containment and overlap,
 * inflating and deflating, rounding, normalizing, corners and rotated bounding boxes. Because Rect
 * is a struct, methods that assign to rect.X or rect.Width change a local copy and return it, and
 * the caller's value stays as it was. Many methods check IsEmpty first and return NaN, zero,
 * infinity or false instead of computing with the empty rect's fields. The rotation methods build
 * on GetCorners and GetCenter, and the rect-to-rect distance builds on the private point-to-rect
 * distance.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Point = Windows.Foundation.Point;
namespace Infragistics
{
	/// <summary>
	/// Static class defining rectangle operations that are not in the .Net Rectangle class.
	/// </summary>
	public static class RectUtil
	{
		#region Util

		/// <summary>
		/// Calculates the rectangle's center.
		/// </summary>
		/// <param name="rect">Rectangle to get the center of.</param>
		/// <returns>Center pixel position of the rectangle.</returns>
		public static Point GetCenter(this Rect rect)
		{
			// An empty rect has no meaningful center, so a NaN point is returned, and callers must
			// test for NaN rather than expect a position.
			if (rect.IsEmpty)
				return new Point(double.NaN, double.NaN);
			// Averages opposite edges, so (10,20,30,40) gives the center (25,40).
			return new Point(0.5 * (rect.Left + rect.Right), 0.5 * (rect.Bottom + rect.Top));
		}

		/// <summary>
		/// Gets the rectangle area.
		/// </summary>
		/// <param name="rect">Rectangle to get the area of.</param>
		/// <returns>Area, in pixels, of the given rectangle.</returns>
		public static double GetArea(this Rect rect)
		{
			// An empty rect reports zero area instead of the product of its width and height.
			if (rect.IsEmpty)
				return 0;
			return rect.Width * rect.Height;
		}

		/// <summary>
		/// Returns a copy of the Rect.
		/// </summary>
		public static Rect Duplicate(this Rect rect)
		{
			// The empty rect is handed back as it is rather than rebuilt through the constructor
			// from its fields.
			if (rect.IsEmpty)
				return rect;
			return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
		}

		/// <summary>
		/// Returns the point on the rectangle edge for the shortest path between the given point and the center of the rectangle.
		/// </summary>
		/// <param name="rect">Rectangle to get the leader for.</param>
		/// <param name="anchor">Point to draw the leader to.</param>
		/// <returns>Point representing the end of the leader.</returns>
		public static Point GetLeader(this Rect rect, Point anchor)
		{
			// An anchor that the rect already contains is returned unchanged, so no leader line is
			// needed.
			if (rect.Contains(anchor))
				return anchor;

			var center = new Point(rect.Left + 0.5 * rect.Width, rect.Top + 0.5 * rect.Height);

			var dist = new Point(anchor.X - center.X, anchor.Y - center.Y);
			// First try the vertical edges, skipped when the anchor is straight above or below the
			// center so that dist.X is never a divisor. dx is the line parameter at which the
			// center-to-anchor line reaches the left edge, and y is where that line crosses it.
			// For rect (0,0,10,10) and anchor (20,5), dist is (15,0), dx is -1/3 and y is 5,
			// inside the edge span. Because dx is negative, the mirrored point (10,5) on the right
			// edge is returned.
			if (dist.X != 0)
			{
				// parametric equation of the line through the center and the anchor
				var dx = (rect.Left - center.X) / dist.X;
				var y = center.Y + dx * dist.Y;
				if (y > rect.Top && y < rect.Bottom)
				{
					// A positive dx means the anchor lies left of the center, because the left
					// edge is also left of the center.
					if (dx > 0)
						return new Point(rect.Left, y);
					else
						return new Point(rect.Right, center.Y - dx * dist.Y);
				}
			}

			// Otherwise the line leaves through the top or bottom edge, which also covers exact
			// corner hits, since the strict bounds above reject them. For anchor (5,20) on rect
			// (0,0,10,10), dy is -1/3, so the bottom point (5,10) is returned.
			var dy = (rect.Top - center.Y) / dist.Y;
			var x = center.X + dy * dist.X;
			if (dy > 0)
				return new Point(x, rect.Top);
			else
				return new Point(center.X - dy * dist.X, rect.Bottom);
		}

		/// <summary>
		/// Returns the squared distance from the point to the Rect.
		/// </summary>
		/// <param name="rect">Rectangle to get the distance to.</param>
		/// <param name="pt">Point to gte the distance from.</param>
		/// <returns>Distance, squared, from the rectangle and the given point. NaN if rectangle is empty.</returns>
		public static double GetDistanceSquared(this Rect rect, Point pt)
		{
			// An empty rect yields NaN instead of a distance.
			if (rect.IsEmpty)
				return Double.NaN;
			return GetDistanceSquared(rect, pt.X, pt.Y);
		}

		/// <summary>
		/// Returns the squared distance from the rectangle to {rectFrom}.
		/// </summary>
		/// <param name="rect">Rectangle to measure from.</param>
		/// <param name="rc">Rectangle to measure to.</param>
		/// <returns>Distance, squared, from the rectangle and the given point. Infinity if originating rectangle is empty.</returns>
		public static double GetDistanceSquared(this Rect rect, Rect rc)
		{
			// An empty source rect counts as infinitely far away, so any real distance compares as
			// smaller.
			if (rect.IsEmpty)
				return Double.PositiveInfinity;

			// Rects that overlap or touch are 0 apart, also when they cross without either
			// holding a corner of the other, like the two bars of a plus sign.
			if (rect.IntersectsWith(rc))
				return 0;

			// Otherwise the nearest points include a corner of one of them, so this takes the
			// smallest squared distance from each corner of rc to rect and from each corner of
			// rect to rc.
			double dist = rect.GetDistanceSquared(rc.Left, rc.Top);
			if (dist > 0)
				dist = Math.Min(dist, rect.GetDistanceSquared(rc.Left, rc.Bottom));
			if (dist > 0)
				dist = Math.Min(dist, rect.GetDistanceSquared(rc.Right, rc.Bottom));
			if (dist > 0)
				dist = Math.Min(dist, rect.GetDistanceSquared(rc.Right, rc.Top));

			if (dist > 0)
				dist = Math.Min(dist, rc.GetDistanceSquared(rect.Left, rect.Top));
			if (dist > 0)
				dist = Math.Min(dist, rc.GetDistanceSquared(rect.Left, rect.Bottom));
			if (dist > 0)
				dist = Math.Min(dist, rc.GetDistanceSquared(rect.Right, rect.Bottom));
			if (dist > 0)
				dist = Math.Min(dist, rc.GetDistanceSquared(rect.Right, rect.Top));

			return dist;
		}

		/// <summary>
		/// Clamps the point to the rect one axis at a time and returns the squared length of what
		/// is left. On the x axis, a point between the left and right edges ends with x at zero, a
		/// point beyond the right edge keeps only its overhang, and a point left of the left edge
		/// keeps its negative offset. The y axis works the same way.
		/// </summary>
		private static double GetDistanceSquared(this Rect rc, double X, double Y)
		{
			double x = X - rc.Left;
			double y = Y - rc.Top;
			double xp = rc.Width * x;
			double yp = rc.Height * y;
			// For rc (0,0,10,10) and point (13,4): x is 13 and xp is 130, not under 100, so x
			// becomes 3. y is 4 and yp is 40, under 100, so y drops to 0, and the result is 9.
			if (xp > 0)
			{
				double area = rc.Width * rc.Width;
				if (xp < area)
					x -= xp / area * rc.Width;
				else
					x -= rc.Width;
			}
			if (yp > 0)
			{
				double area = rc.Height * rc.Height;
				if (yp < area)
					y -= yp / area * rc.Height;
				else
					y -= rc.Height;
			}
			return x * x + y * y;
		}
		#endregion // Util

		#region IsOverlapping methods

		/// <summary>
		/// Returns whether this rectangle contains another rectangle.
		/// </summary>
		/// <param name="rect">First rectangle to check whether it contains another.</param>
		/// <param name="rc">Second rectangle to check whether it is contained by the first.</param>
		/// <returns><c>true</c> if <paramref name="rect"/> contains <paramref name="rc"/>; otherwise <c>false</c></returns>
		public static bool Contains(this Rect rect, Rect rc)
		{
			// Containment is inclusive, so shared edges still count and a rect contains itself. An
			// empty rect is never a container and is never contained.
			if (rect.IsEmpty || rc.IsEmpty)
				return false;
			if (rect.Left > rc.Left)
				return false;
			if (rect.Right < rc.Right)
				return false;
			if (rect.Top > rc.Top)
				return false;
			if (rect.Bottom < rc.Bottom)
				return false;
			return true;
		}

		/// <summary>
		/// Returns whether this rectangle overlaps another rectangle.
		/// </summary>
		/// <param name="rect">Rectangle to check overlap against.</param>
		/// <param name="rc">Rectangle to test overlap with.</param>
		/// <returns><c>true</c> if <paramref name="rect"/> overlaps at least one pixel of <paramref name="rc"/>; otherwise <c>false</c></returns>
		public static bool IntersectsWith(this Rect rect, Rect rc)
		{
			// Edges that only touch count as overlapping here: (0,0,10,10) and (10,0,5,5) return
			// true, while IntersectionArea gives 0 for the same pair.
			if (rect.IsEmpty || rc.IsEmpty)
				return false;
			if (rect.Right < rc.Left)
				return false;
			if (rect.Left > rc.Right)
				return false;
			if (rect.Top > rc.Bottom)
				return false;
			if (rect.Bottom < rc.Top)
				return false;
			return true;
		}

		/// <summary>
		/// Returns the area in pixels of the overlap between this rectangle and another.
		/// </summary>
		/// <param name="rect">Rectangle to get the overlap with.</param>
		/// <param name="rc">Rectangle to test overlap with.</param>
		/// <returns>Number of pixels both rectangles overlap.</returns>
		public static double IntersectionArea(this Rect rect, Rect rc)
		{
			if (rect.IsEmpty || rc.IsEmpty)
				return 0;
			// The overlap width is the nearer right edge minus the farther left edge, and zero or
			// negative means no overlap, so touching rects give 0. For (0,0,10,10) and
			// (6,8,10,10), w is 4, h is 2 and the area is 8.
			double w = Math.Min(rect.Right, rc.Right) - Math.Max(rect.Left, rc.Left);
			if (w <= 0)
				return 0;
			double h = Math.Min(rect.Bottom, rc.Bottom) - Math.Max(rect.Top, rc.Top);
			if (h <= 0)
				return 0;
			return w * h;
		}

		#endregion // IsOverlapping methods

		#region Inflate methods

		/// <summary>
		/// Returns a new Rect inflated by a certain size.
		/// </summary>
		public static Rect GetInflated(this Rect rect, double width, double height)
		{
			// A negative width or height shrinks the rect around its center. A size driven below
			// zero is clamped to zero while the origin still moves, so (0,0,10,4) with -3 and -3
			// gives (3,3,4,0).
			if (rect.IsEmpty)
				return rect;
			return new Rect(rect.X - width, rect.Y - height, Math.Max(0, rect.Width + 2 * width), Math.Max(0, rect.Height + 2 * height));
		}

		/// <summary>
		/// Ensures that the rect is at least 1 pixel wide and height.
		/// </summary>
		public static Rect InflateBy(Rect rect, double dx, double dy)
		{
			// This clamps each side to at least 1, unlike the Thickness and single-thickness
			// overloads, so a zero-size rect inflated by 0 comes back 1 by 1.
			rect.X -= dx;
			rect.Y -= dy;
			double w = rect.Width + 2 * dx;
			double h = rect.Height + 2 * dy;
			rect.Width = w > 1 ? w : 1;
			rect.Height = h > 1 ? h : 1;
			return rect;
		}

		/// <summary>
		/// Ensures that the rect is at least 1 pixel wide and height.
		/// </summary>
		public static Rect Inflate(this Rect rect, double dx, double dy)
		{
			// Same steps as InflateBy. The origin shifts by the full dx and dy even when the size
			// is clamped, so (0,0,2,2) with dx of -3 gives X 3 and width 1, no longer centered on
			// the input.
			rect.X -= dx;
			rect.Y -= dy;
			double w = rect.Width + 2 * dx;
			double h = rect.Height + 2 * dy;
			rect.Width = w > 1 ? w : 1;
			rect.Height = h > 1 ? h : 1;
			return rect;
		}

		/// <summary>
		/// Inflates and ensures the rect width and height are not negative.
		/// </summary>
		public static Rect Inflate(this Rect rect, double thickness)
		{
            // The result is built through the constructor after clamping, so a negative thickness
            // larger than half the size yields a zero-size rect at the shifted origin.
            var x = rect.X - thickness;
            var y = rect.Y - thickness;
            var width = rect.Width + thickness + thickness;
            var height = rect.Height + thickness + thickness;
            var finalWidth = (width > 0 ? width : 0);
            var finalHeight = (height > 0 ? height : 0);
            return new Rect(x, y, finalWidth, finalHeight);
		}

		/// <summary>
		/// Each side grows by its own amount: (10,10,20,20) with left 1, top 2, right 3 and bottom
		/// 4 gives (9,8,24,26).
		/// </summary>
		public static Rect Inflate(this Rect rect, Thickness thickness)
		{
			rect.X -= thickness.Left;
			rect.Y -= thickness.Top;
			double w = rect.Width + thickness.Left + thickness.Right;
			double h = rect.Height + thickness.Top + thickness.Bottom;
			rect.Width = w > 0 ? w : 0;
			rect.Height = h > 0 ? h : 0;
			return rect;
		}

		/// <summary>
		/// Inflates and ensures the rect width and height are not negative.
		/// </summary>
		public static Rect InflateBy(Rect rect, Thickness thickness)
		{
			// Same arithmetic as Inflate(Thickness), callable without extension syntax.
			rect.X -= thickness.Left;
			rect.Y -= thickness.Top;
			double w = rect.Width + thickness.Left + thickness.Right;
			double h = rect.Height + thickness.Top + thickness.Bottom;
			rect.Width = w > 0 ? w : 0;
			rect.Height = h > 0 ? h : 0;
			return rect;
		}

		/// <summary>
		/// Mirrors Inflate(Thickness): the origin moves in by left and top, both sides are
		/// subtracted from the size, and the size is clamped at zero. For example, (10,10,20,20)
		/// deflated by left 1, top 2, right 3 and bottom 4 gives (11,12,16,14).
		/// </summary>
		public static Rect Deflate(this Rect rect, Thickness thickness)
		{
			rect.X += thickness.Left;
			rect.Y += thickness.Top;
			double w = rect.Width - thickness.Left - thickness.Right;
			double h = rect.Height - thickness.Top - thickness.Bottom;
			rect.Width = w > 0 ? w : 0;
			rect.Height = h > 0 ? h : 0;
			return rect;
		}

		#endregion // Inflate methods

		#region Other

		/// <summary>
		/// Rounds the components of this Rect to the closes integral number.
		/// </summary>
		public static Rect Round(this Rect rect)
		{
			// Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			// Origin and size are rounded separately, so X 0.5 with width 0.5 gives a right edge
			// of 0 where the original was 1.
			rect.X = Math.Round(rect.X);
			rect.Y = Math.Round(rect.Y);
			rect.Width = Math.Round(rect.Width);
			rect.Height = Math.Round(rect.Height);
			return rect;
		}

		/// <summary>
		/// Returns whether this rectangle is null.
		/// </summary>
		public static bool IsNull(this Rect rect)
		{
			// True only when all four fields are zero, which is not the same as IsEmpty: a
			// zero-size rect at any other origin is not null.
			return rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0;
		}

		/// <summary>
		/// Returns the size of this rect.
		/// </summary>
		public static Size Size(this Rect rect)
		{
			return new Size(rect.Width, rect.Height);
		}

		/// <summary>
		/// Normalizes this Rect according to the given rect.
		/// </summary>
		/// <param name="current">Rect to normalize.</param>
		/// <param name="rect">Rect to normalize against.</param>
		/// <returns>A new Rect with the location values normalized. Normalized values are in the range 0-1.</returns>
		public static Rect Normalize(this Rect current, Rect rect)
		{
			// Only the size of rect is used; its position is ignored.
			return Normalize(current, rect.Size());
		}

		/// <summary>
		/// Normalizes this Rect according to the given size.
		/// </summary>
		/// <param name="current">Rect to normalize.</param>
		/// <param name="size">Size to normalize against.</param>
		/// <returns>A new Rect with the location values normalized. Normalized values are in the range 0-1.</returns>
		public static Rect Normalize(this Rect current, Size size)
		{
			// Divides origin and size by the target size, so (50,25,100,50) against 200 by 100
			// gives (0.25,0.25,0.5,0.5). The results fall in 0 to 1 only when current lies within
			// that size.
			var rect = current;
			rect.X = current.X / size.Width;
			rect.Y = current.Y / size.Height;
			rect.Width = current.Width / size.Width;
			rect.Height = current.Height / size.Height;
			return rect;
		}
        #endregion // Other

        #region Corner methods

		/// <summary>
		/// Returns the top left corner of the Rect
		/// </summary>
		/// <param name="rect">Rectangle to get the corner of.</param>
		/// <returns>Top left corner of the given rectangle.</returns>
		public static Point GetTopLeft(this Rect rect)
		{
			return new Point(rect.X, rect.Y);
		}

		/// <summary>
		/// Returns the top right corner of the Rect
		/// </summary>
		/// <param name="rect">Rectangle to get the corner of.</param>
		/// <returns>Top right corner of the given rectangle.</returns>
		public static Point GetTopRight(this Rect rect)
		{
			return new Point(rect.X + rect.Width, rect.Y);
		}

		/// <summary>
		/// Returns the bottom left corner of the Rect
		/// </summary>
		/// <param name="rect">Rectangle to get the corner of.</param>
		/// <returns>Bottom left corner of the given rectangle.</returns>
		public static Point GetBottomLeft(this Rect rect)
		{
			return new Point(rect.X, rect.Y + rect.Height);
		}

		/// <summary>
		/// Returns the bottom right corner of the Rect
		/// </summary>
		/// <param name="rect">Rectangle to get the corner of.</param>
		/// <returns>Bottom right corner of the given rectangle.</returns>
		public static Point GetBottomRight(this Rect rect)
		{
			return new Point(rect.X + rect.Width, rect.Y + rect.Height);
		}

		/// <summary>
		/// Returns a list of all four corners of the Rect
		/// </summary>
		/// <param name="rect">Rectangle to get the corners of.</param>
		/// <returns>Corners of the given rectangle.</returns>
		public static List<Point> GetCorners(this Rect rect)
		{
			// The corners run clockwise on screen starting from top left, because y grows
			// downward.
			return new List<Point> {
				rect.GetTopLeft(),
				rect.GetTopRight(),
				rect.GetBottomRight(),
				rect.GetBottomLeft()
			};
		}
        #endregion // Corner methods

		/// <summary>
		/// Rotates a rectangle about its center.
		/// </summary>
		/// <param name="rect">Rectangle to rotate.</param>
		/// <param name="angle">Angle to rotate.</param>
		/// <returns>Rotated Rect.</returns>
		public static Rect RotateAboutCenter(this Rect rect, double angle)
		{
			// The shortcuts below match only when the simplified angle is exactly 0, 90, 180 or
			// 270; any other value takes the general corner rotation.
			angle = CoreGeometryUtil.SimplifyAngle(angle);

			// A half turn leaves the axis-aligned bounds unchanged.
			if (angle == 0 || angle == 180)
				return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
			Point center = rect.GetCenter();
			// A quarter turn swaps width and height around the center, so (0,0,10,4) with center
			// (5,2) becomes (3,-3,4,10).
			if (angle == 90 || angle == 270)
			{
				double hh = rect.Height / 2;
				double hw = rect.Width / 2;
				return new Rect(center.X - hh, center.Y - hw, rect.Height, rect.Width);
			}
			return rect.RotateAboutPoint(center.X, center.Y, angle);
		}

		/// <summary>
		/// Rotates a Rect about an arbitrary point.
		/// </summary>
		/// <param name="rect">Rectangle to rotate.</param>
		/// <param name="x">X coordinate of anchor point.</param>
		/// <param name="y">Y coordinate of anchor point.</param>
		/// <param name="angle">Angle to rotate in degrees.</param>
		/// <returns>Rotated Rect about point (X, Y).</returns>
		public static Rect RotateAboutPoint(this Rect rect, double x, double y, double angle)
		{
			// Rotates all four corners and returns the axis-aligned box around them, which is
			// larger than the input for angles other than quarter turns.
			var corners = rect.GetCorners();
			var angleInRad = MathUtil.Radians(angle);
			double xCos = Math.Cos(angleInRad);
			double ySin = Math.Sin(angleInRad);
			// The bounds start at the opposite extremes so that the first corner sets all four.
			double minTop = double.MaxValue;
			double minLeft = double.MaxValue;
			double maxRight = double.MinValue;
			double maxBottom = double.MinValue;
			foreach (var corner in corners)
			{
				// A standard rotation about (x, y). With y growing downward, a positive angle
				// turns clockwise on screen. For (0,0,2,2) rotated 90 about (0,0), the corners
				// land near (0,0), (0,2), (-2,2) and (-2,0), giving (-2,0,2,2) up to the rounding
				// error of the cosine.
				double x1 = xCos * (corner.X - x) - ySin * (corner.Y - y) + x;
				double y1 = ySin * (corner.X - x) + xCos * (corner.Y - y) + y;
				minTop = Math.Min(minTop, y1);
				minLeft = Math.Min(minLeft, x1);
				maxRight = Math.Max(maxRight, x1);
				maxBottom = Math.Max(maxBottom, y1);
			}
			return new Rect(minLeft, minTop, maxRight - minLeft, maxBottom - minTop);
		}
    }
}
