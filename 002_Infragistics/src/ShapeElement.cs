/*
 * An interactive element drawn through the framework elements it holds, placed on the canvas: it
 * renders by applying its settings to each, is removed by taking them out of their panel, and is
 * hit where one of them lies.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Infragistics
{
	internal abstract class ShapeElement : InteractiveElement
	{
		protected ShapeElement()
		{
			this.FrameworkElements = new List<FrameworkElement>();
		}

		public List<FrameworkElement> FrameworkElements { get; private set; }

		/// <summary>
		/// Applies the shape's settings (place, size...) to one of its framework elements.
		/// </summary>
		protected abstract void ChangeFrameworkElementSettings(FrameworkElement frameworkElement);

		public override void Render()
		{
			foreach (FrameworkElement frameworkElement in this.FrameworkElements)
			{
				this.ChangeFrameworkElementSettings(frameworkElement);
			}
		}

		public override void Remove()
		{
			foreach (FrameworkElement frameworkElement in this.FrameworkElements)
			{
				Panel panel = frameworkElement.Parent as Panel;
				if (panel != null)
				{
					panel.Children.Remove(frameworkElement);
				}
			}
		}

		/// <summary>
		/// A point hits the shape when it lies on one of its framework elements.
		/// </summary>
		public override bool HitTest(Point point)
		{
			foreach (FrameworkElement frameworkElement in this.FrameworkElements)
			{
				Rect bounds = new Rect(Canvas.GetLeft(frameworkElement), Canvas.GetTop(frameworkElement), frameworkElement.ActualWidth, frameworkElement.ActualHeight);
				if (bounds.Contains(point))
				{
					return true;
				}
			}

			return false;
		}
	}
}
