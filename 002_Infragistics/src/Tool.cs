/*
 * Base for pointer and key tools. Every handler does nothing and both CanStart overloads return
 * false, so a subclass overrides only the events it needs and is never chosen unless it opts in.
 */
using Windows.UI.Xaml.Input;

namespace Infragistics
{
	public class Tool : ITool
	{
		InteractiveControl _view;

		protected Tool(InteractiveControl view)
		{
			this.View = view;
		}

		public virtual bool CanStart()
		{
			return false;
		}

		public virtual bool CanStart(PointerRoutedEventArgs e)
		{
			return false;
		}

		public virtual void Start()
		{
		}

		public virtual void KeyDown()
		{
		}

		public virtual void KeyUp()
		{
		}

		public virtual void PointerMoved()
		{
		}

		public virtual void PointerPressed(PointerRoutedEventArgs e)
		{
		}

		public virtual void PointerReleased(PointerRoutedEventArgs e)
		{
		}

		public virtual void OnDoubleTapped()
		{
		}

		public virtual void Stop()
		{
		}

		public InteractiveControl View
		{
			get { return this._view; }
			private set { this._view = value; }
		}

		public InputContext LastInput
		{
			get { return this._view.LastInput; }
		}

		/// <summary>
		/// Gives control back only when this tool is the current one and no resize points remain,
		/// releasing pointer captures before clearing the current tool.
		/// </summary>
		public void StopTool()
		{
			if (View.CurrentTool == this && View.ResizePoints.Count == 0)
			{
				View.ReleaseMouseCaptures();
				View.CurrentTool = null;
			}
		}
	}
}
