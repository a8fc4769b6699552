/*
 * A bar whose thumb marks a Range of a scale from 0 to 1, along its Orientation. Pressing the track
 * outside the thumb moves the range so that it centres on the pressed value (TrackbarTool), and
 * dragging either end of the thumb resizes the range (ResizingTool; Escape restores it). MoveTo
 * moves the range at once or animated; StopMove ends an animated move where it is.
 */
using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Infragistics.Controls
{
	public class XamZoombar : InteractiveControl
	{
		private const int MoveMilliseconds = 250;

		public static readonly DependencyProperty RangeProperty =
			DependencyProperty.Register("Range", typeof(Range), typeof(XamZoombar),
			new PropertyMetadata(new Range(0, 1), OnLayoutPropertyChanged));

		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(Orientation), typeof(XamZoombar),
			new PropertyMetadata(Orientation.Horizontal, OnLayoutPropertyChanged));

		private readonly Rectangle _track = new Rectangle { Fill = new SolidColorBrush(Colors.LightGray) };
		private readonly Rectangle _thumb = new Rectangle { Fill = new SolidColorBrush(Colors.Gray) };
		private ThumbNode _thumbNode;
		private DoubleAnimator _animator;

		public XamZoombar()
		{
			this.Canvas.Children.Add(this._track);
			this.Canvas.Children.Add(this._thumb);
			this.Elements.Add(new TrackShape(this._track));
			this.PointerPressedTools.Add(new ResizingTool(this));
			this.PointerPressedTools.Add(new TrackbarTool(this));
			this.SizeChanged += (sender, e) => this.Layout();
		}

		public Range Range
		{
			get { return (Range)this.GetValue(RangeProperty); }
			set { this.SetValue(RangeProperty, value); }
		}

		public Orientation Orientation
		{
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		private bool IsHorizontal
		{
			get { return this.Orientation == Orientation.Horizontal; }
		}

		private double Length
		{
			get { return this.IsHorizontal ? this.ActualWidth : this.ActualHeight; }
		}

		/// <summary>
		/// Returns the value of the scale at a point of the canvas.
		/// </summary>
		internal double CalculateValue(Point point)
		{
			double value = (this.IsHorizontal ? point.X : point.Y) / this.Length;
			return Math.Max(0, Math.Min(1, value));
		}

		/// <summary>
		/// Moves the range, keeping its size, so that it centres on the value as far as the scale
		/// allows.
		/// </summary>
		public void MoveTo(double value, bool animate)
		{
			this.StopMove();
			double size = this.Range.Maximum - this.Range.Minimum;
			double minimum = Math.Max(0, Math.Min(1 - size, value - size / 2));
			if (!animate)
			{
				this.Range = new Range(minimum, minimum + size);
				return;
			}

			DoubleAnimator animator = new DoubleAnimator(this.Range.Minimum, minimum, MoveMilliseconds);
			animator.PropertyChanged += (sender, e) =>
				this.Range = new Range(animator.TransitionProgress, animator.TransitionProgress + size);
			this._animator = animator;
			animator.Start();
		}

		public void StopMove()
		{
			if (this._animator != null)
			{
				this._animator.Stop();
				this._animator = null;
			}
		}

		private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamZoombar)d).Layout();
		}

		// Lays the track over the whole bar and the thumb over the range.
		private void Layout()
		{
			if (this._thumbNode == null || (this._thumbNode is HorizontalThumbNode) != this.IsHorizontal)
			{
				this.Elements.Remove(this._thumbNode);
				this._thumbNode = this.IsHorizontal ? (ThumbNode)new HorizontalThumbNode(this._thumb) : new VerticalThumbNode(this._thumb);
				this._thumbNode.Resized += this.OnThumbResized;
				this.Elements.Add(this._thumbNode);
			}

			this._track.Width = this.ActualWidth;
			this._track.Height = this.ActualHeight;
			double start = this.Range.Minimum * this.Length, size = (this.Range.Maximum - this.Range.Minimum) * this.Length;
			this._thumbNode.Bounds = this.IsHorizontal
				? new Rect(start, 0, size, this.ActualHeight)
				: new Rect(0, start, this.ActualWidth, size);
			this._thumbNode.Render();
		}

		private void OnThumbResized(object sender, EventArgs e)
		{
			Rect bounds = this._thumbNode.Bounds;
			double start = this.IsHorizontal ? bounds.Left : bounds.Top;
			double size = this.IsHorizontal ? bounds.Width : bounds.Height;
			// A thumb end dragged past the scale stops at its end, as the track and MoveTo do.
			this.Range = new Range(Math.Max(0, start / this.Length), Math.Min(1, (start + size) / this.Length));
		}
	}

	/// <summary>
	/// A part of a scale, from Minimum to Maximum.
	/// </summary>
	public class Range
	{
		public Range(double minimum, double maximum)
		{
			this.Minimum = minimum;
			this.Maximum = maximum;
		}

		public double Minimum { get; private set; }

		public double Maximum { get; private set; }
	}
}
