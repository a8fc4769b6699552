/*
 * Acts as the idle tool, handing control to the first listed tool that reports it can start on a
 * press or move.
 */
using Windows.UI.Xaml.Input;

namespace Infragistics
{
	public class DefaultTool : Tool
	{
		public DefaultTool(InteractiveControl view)
			: base(view)
		{
		}

		public override void PointerPressed(PointerRoutedEventArgs e)
		{
			foreach (ITool tool in View.PointerPressedTools)
			{
				if (tool != null && tool.CanStart(e))
				{
					View.CurrentTool = tool;
					// Stopping at the first match lets list order set priority.
					break;
				}
			}
		}

		public override void PointerMoved()
		{
			foreach (ITool tool in View.PointerMovedTools)
			{
				if (tool != null && tool.CanStart())
				{
					View.CurrentTool = tool;
					break;
				}
			}
		}
	}
}
