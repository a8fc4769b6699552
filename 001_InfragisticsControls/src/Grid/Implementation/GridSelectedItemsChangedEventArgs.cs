/*
 * Event data naming the objects added to and removed from a selection; both lists stay null until
 * assigned.
 */
using System;
using System.Collections.Generic;



#pragma warning disable 109, 1591

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridSelectedItemsChangedEventArgs : global::System.EventArgs
	{
		public global::System.Collections.Generic.IList<object> AddedItems
		{
			get;
			// Only code in this assembly can assign either list; other handlers can only read
			// them.
			internal set;
		}

		public global::System.Collections.Generic.IList<object> RemovedItems
		{
			get;
			internal set;
		}
		public  GridSelectedItemsChangedEventArgs() : base()
		{
		}
	}
}

#pragma warning restore 109, 1591
