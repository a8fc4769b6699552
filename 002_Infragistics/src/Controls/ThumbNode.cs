/*
 * A thumb whose framework element ResizingTool resizes by either end. The element fills Bounds on
 * the canvas; a press within GripSize of the low end (left or top) or of the high end (right or
 * bottom) hits a resize thumb and picks that end. DoResize moves the picked end by the drag, never
 * nearer the other end than the width of both grips, so the thumb can still be hit. Start keeps
 * the bounds, and Finish restores them when the resize was canceled. Resized is raised whenever
 * a resize or a restore changes the bounds. The vertical thumb works as the horizontal one with X
 * and Y swapped.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls
{
	internal abstract class ThumbNode : ShapeElement
	{
		private const double GripSize = 10;

		private Rect _startBounds;

		protected ThumbNode(FrameworkElement frameworkElement)
		{
			this.FrameworkElements.Add(frameworkElement);
		}

		public Rect Bounds { get; set; }

		public event EventHandler Resized;

		/// <summary>
		/// True for a thumb resized along X, false for one resized along Y.
		/// </summary>
		protected abstract bool AlongX { get; }

		/// <summary>
		/// Whether the low end (left or top) is the one being resized.
		/// </summary>
		protected abstract bool AtLowEnd { get; set; }

		/// <summary>
		/// Returns the resized framework element when the point lies on one of its ends, which it
		/// then picks; else null.
		/// </summary>
		public FrameworkElement HitResizeThumb(Point point)
		{
			Rect bounds = this.Axis(this.Bounds);
			point = this.Axis(point);
			if (point.Y < bounds.Top || point.Y > bounds.Bottom)
			{
				return null;
			}

			if (Math.Abs(point.X - bounds.Left) <= GripSize)
			{
				this.AtLowEnd = true;
			}
			else if (Math.Abs(point.X - bounds.Right) <= GripSize)
			{
				this.AtLowEnd = false;
			}
			else
			{
				return null;
			}

			return this.FrameworkElements[0];
		}

		public void Start()
		{
			this._startBounds = this.Bounds;
		}

		public void DoResize(Point delta)
		{
			Rect bounds = this.Axis(this.Bounds);
			double low = bounds.Left, high = bounds.Right, move = this.Axis(delta).X;
			if (this.AtLowEnd)
			{
				low = Math.Min(low + move, high - 2 * GripSize);
			}
			else
			{
				high = Math.Max(high + move, low + 2 * GripSize);
			}

			this.Resize(this.Axis(new Rect(low, bounds.Top, high - low, bounds.Height)));
		}

		public void Finish(bool canceled)
		{
			if (canceled)
			{
				this.Resize(this._startBounds);
			}
		}

		protected override void ChangeFrameworkElementSettings(FrameworkElement frameworkElement)
		{
			Canvas.SetLeft(frameworkElement, this.Bounds.X);
			Canvas.SetTop(frameworkElement, this.Bounds.Y);
			frameworkElement.Width = this.Bounds.Width;
			frameworkElement.Height = this.Bounds.Height;
		}

		private void Resize(Rect bounds)
		{
			this.Bounds = bounds;
			this.Render();
			if (this.Resized != null)
			{
				this.Resized(this, EventArgs.Empty);
			}
		}

		// Swaps X and Y for a vertical thumb, so that the thumb's axis is always X; its own inverse.
		private Rect Axis(Rect rect)
		{
			return this.AlongX ? rect : new Rect(rect.Y, rect.X, rect.Height, rect.Width);
		}

		private Point Axis(Point point)
		{
			return this.AlongX ? point : new Point(point.Y, point.X);
		}
	}

	internal class HorizontalThumbNode : ThumbNode
	{
		public HorizontalThumbNode(FrameworkElement frameworkElement)
			: base(frameworkElement)
		{
		}

		public bool IsLeft { get; set; }

		protected override bool AlongX
		{
			get { return true; }
		}

		protected override bool AtLowEnd
		{
			get { return this.IsLeft; }
			set { this.IsLeft = value; }
		}
	}

	internal class VerticalThumbNode : ThumbNode
	{
		public VerticalThumbNode(FrameworkElement frameworkElement)
			: base(frameworkElement)
		{
		}

		public bool IsTop { get; set; }

		protected override bool AlongX
		{
			get { return false; }
		}

		protected override bool AtLowEnd
		{
			get { return this.IsTop; }
			set { this.IsTop = value; }
		}
	}
}
