/*
 * A control drawn on a canvas of interactive elements, whose pointer and key input goes to tools.
 * Each input is first kept in LastInput. While no tool is current, the default tool gets the input
 * and makes current the first tool of PointerPressedTools (on a press) or PointerMovedTools (on a
 * move) that can start; the current tool then gets all input until it stops itself. Setting
 * CurrentTool stops the old tool and starts the new one. Each touch pointer that is down has a
 * ResizePoint; while several are down, moves go to a current ResizingTool by pointer.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Infragistics.Controls;

namespace Infragistics
{
	public class InteractiveControl : UserControl
	{
		private readonly DefaultTool _defaultTool;
		private ITool _currentTool;

		public InteractiveControl()
		{
			this.Canvas = new Canvas();
			this.Content = this.Canvas;
			this.IsTabStop = true;
			this.LastInput = new InputContext();
			this.PointerPressedTools = new Collection<ITool>();
			this.PointerMovedTools = new Collection<ITool>();
			this.ResizePoints = new List<ResizePoint>();
			this.Elements = new List<InteractiveElement>();
			this._defaultTool = new DefaultTool(this);
		}

		public InputContext LastInput { get; set; }

		public Canvas Canvas { get; private set; }

		public ITool CurrentTool
		{
			get { return this._currentTool; }
			set
			{
				ITool oldTool = this._currentTool;
				if (oldTool == value)
				{
					return;
				}

				this._currentTool = value;
				if (oldTool != null)
				{
					oldTool.Stop();
				}

				if (value != null)
				{
					value.Start();
				}
			}
		}

		public Collection<ITool> PointerPressedTools { get; private set; }

		public Collection<ITool> PointerMovedTools { get; private set; }

		internal List<ResizePoint> ResizePoints { get; private set; }

		/// <summary>
		/// The elements on the canvas, the topmost last.
		/// </summary>
		internal List<InteractiveElement> Elements { get; private set; }

		private ITool ActiveTool
		{
			get { return this._currentTool ?? this._defaultTool; }
		}

		/// <summary>
		/// Returns the topmost element at the given canvas point, or null.
		/// </summary>
		internal InteractiveElement HitTest(Point point)
		{
			for (int i = this.Elements.Count - 1; i >= 0; i--)
			{
				if (this.Elements[i].HitTest(point))
				{
					return this.Elements[i];
				}
			}

			return null;
		}

		public void ReleaseMouseCaptures()
		{
			this.ReleasePointerCaptures();
		}

		protected override void OnPointerPressed(PointerRoutedEventArgs e)
		{
			base.OnPointerPressed(e);
			Point point = this.KeepPointerPosition(e);
			if (e.Pointer.PointerDeviceType == PointerDeviceType.Touch)
			{
				this.ResizePoints.Add(new ResizePoint { PointerId = e.Pointer.PointerId, FirstPoint = point, PreviousPoint = point });
			}

			this.Focus(FocusState.Pointer);
			this.ActiveTool.PointerPressed(e);
			if (this.CurrentTool != null)
			{
				this.CapturePointer(e.Pointer);
			}
		}

		protected override void OnPointerMoved(PointerRoutedEventArgs e)
		{
			base.OnPointerMoved(e);
			this.KeepPointerPosition(e);
			ResizingTool resizingTool = this.CurrentTool as ResizingTool;
			if (resizingTool != null && this.ResizePoints.Count > 1)
			{
				resizingTool.MouseMove(e);
			}
			else
			{
				this.ActiveTool.PointerMoved();
			}
		}

		protected override void OnPointerReleased(PointerRoutedEventArgs e)
		{
			base.OnPointerReleased(e);
			this.KeepPointerPosition(e);
			this.ResizePoints.RemoveAll(p => p.PointerId == e.Pointer.PointerId);
			this.ActiveTool.PointerReleased(e);
		}

		protected override void OnKeyDown(KeyRoutedEventArgs e)
		{
			base.OnKeyDown(e);
			this.LastInput.Key = e.Key;
			this.ActiveTool.KeyDown();
		}

		protected override void OnKeyUp(KeyRoutedEventArgs e)
		{
			base.OnKeyUp(e);
			this.LastInput.Key = e.Key;
			this.ActiveTool.KeyUp();
		}

		protected override void OnDoubleTapped(DoubleTappedRoutedEventArgs e)
		{
			base.OnDoubleTapped(e);
			this.ActiveTool.OnDoubleTapped();
		}

		private Point KeepPointerPosition(PointerRoutedEventArgs e)
		{
			Point point = e.GetCurrentPoint(this.Canvas).Position;
			this.LastInput.DocPointerPosition = point;
			return point;
		}
	}
}
