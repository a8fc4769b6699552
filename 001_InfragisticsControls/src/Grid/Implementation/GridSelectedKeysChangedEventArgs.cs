/*
 * Event data naming the PrimaryKeyValue keys added to and removed from a selection; both lists
 * stay null until assigned.
 */
using System;
using System.Collections.Generic;



#pragma warning disable 109, 1591

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridSelectedKeysChangedEventArgs : global::System.EventArgs
	{
		public global::System.Collections.Generic.IList<PrimaryKeyValue> AddedKeys
		{
			get;
			// Only code in this assembly can assign either key list; handlers outside it can only
			// read them.
			internal set;
		}

		public global::System.Collections.Generic.IList<PrimaryKeyValue> RemovedKeys
		{
			get;
			internal set;
		}
		public  GridSelectedKeysChangedEventArgs() : base()
		{
		}
	}
}

#pragma warning restore 109, 1591
