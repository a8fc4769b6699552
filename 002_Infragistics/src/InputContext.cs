using Windows.Foundation;
using Windows.System;

namespace Infragistics
{
	/// <summary>
	/// The last input an InteractiveControl received: the pointer position on its canvas and the key.
	/// </summary>
	public class InputContext
	{
		public InputContext()
		{
		}

		public Point DocPointerPosition { get; set; }

		public VirtualKey Key { get; set; }
	}
}
