/*
 * What InteractiveControl asks of a tool: whether it can start on a press or a move, and the input
 * it hands the tool while the tool is current.
 */
using Windows.UI.Xaml.Input;

namespace Infragistics
{
	public interface ITool
	{
		bool CanStart();
		bool CanStart(PointerRoutedEventArgs e);
		void Start();
		void Stop();
		void KeyDown();
		void KeyUp();
		void PointerMoved();
		void PointerPressed(PointerRoutedEventArgs e);
		void PointerReleased(PointerRoutedEventArgs e);
		void OnDoubleTapped();
	}

	/// <summary>
	/// A tool that tells whether it was stopped by a cancel rather than completed.
	/// </summary>
	public interface ICancelableTool
	{
		bool IsCanceled { get; set; }
	}
}
