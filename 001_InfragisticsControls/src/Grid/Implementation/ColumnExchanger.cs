/*
 * Holds one column move for a responsive phase: the column and its target index.
 */
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
	[WidgetAttribute]
	internal class ColumnExchanger
	{
		internal object ExternalObject { get; set; }
		internal Column Column { get; set; }
		public int TargetIndex { get; set; }
	}
}
