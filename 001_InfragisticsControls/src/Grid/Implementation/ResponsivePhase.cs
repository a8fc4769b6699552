/*
 * One step of a responsive state. The engine waits DelayMilliseconds (except on its first pass),
 * applies the property setters, then the column exchangers. Both collections are created with the
 * phase and filled in place.
 */
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
	[WidgetAttribute]
	internal class ResponsivePhase
	{
		internal object ExternalObject { get; set; }

		public string Name { get; set; }

		public int DelayMilliseconds { get; set; }

		ColumnPropertySettersCollection _columnPropertySetters = new ColumnPropertySettersCollection();
		internal ColumnPropertySettersCollection ColumnPropertySetters
		{
			get { return _columnPropertySetters; }
		}

		ColumnExchangersCollection _columnExchangers = new ColumnExchangersCollection();
		internal ColumnExchangersCollection ColumnExchangers
		{
			get { return _columnExchangers; }
		}
	}
}
