/*
 * A content container that UI Automation describes through a XamDockAutomationPeer.
 */
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Infragistics.AutomationPeers;

namespace Infragistics.Controls
{
	public class XamDock : ContentControl
	{
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new XamDockAutomationPeer(this);
		}
	}
}
