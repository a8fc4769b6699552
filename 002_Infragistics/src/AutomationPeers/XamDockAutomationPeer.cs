/*
 * Exposes a XamDock to UI Automation as a custom control whose class name is the dock's runtime
 * type name, and whose name is the dock's Name or, when that is unset, the same type name.
 */
using Windows.UI.Xaml;
using Infragistics.Controls;

namespace Infragistics.AutomationPeers
{
	/// <summary>
	/// AutomationPeer for the XamDock.
	/// </summary>
	public class XamDockAutomationPeer : Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		public XamDockAutomationPeer( XamDock dock ) : base( dock )
		{
			this.Dock = dock;
		}

		public XamDock Dock { get; set; }

		protected override Windows.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()
		{
			return Windows.UI.Xaml.Automation.Peers.AutomationControlType.Custom;
		}

		protected override string GetClassNameCore()
		{
			return this.Dock.GetType().Name;
		}

		protected override string GetNameCore()
		{
			string name = this.Dock.Name;

			// Falling back to the type name means an unnamed dock still reports a non-empty name
			// to assistive technology.
			if ( string.IsNullOrEmpty( name ) )
				return this.Dock.GetType().Name;

			return this.Dock.Name;
		}
	}
}
