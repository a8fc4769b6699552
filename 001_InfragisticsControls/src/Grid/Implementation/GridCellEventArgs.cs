/*
 * Event data carrying a CellModel and a Grid; both are publicly settable and stay null until
 * assigned.
 */
using System;



#pragma warning disable 109, 1591

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridCellEventArgs : global::System.EventArgs
	{
		public CellModel CellModel
		{
			get;
			set;
		}

		public Grid Grid
		{
			get;
			set;
		}
		public  GridCellEventArgs() : base()
		{
		}
	}
}

#pragma warning restore 109, 1591
