/*
 * Elements drawn on an InteractiveControl's canvas render, remove and hit-test themselves.
 */
using Windows.Foundation;

namespace Infragistics
{
	internal abstract class VisualElement
	{
		public abstract void Render();

		public abstract void Remove();

		public abstract bool HitTest(Point point);
	}
}
