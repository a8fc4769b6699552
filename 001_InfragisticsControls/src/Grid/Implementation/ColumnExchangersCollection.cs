/*
 * Observable list of column exchangers that a responsive phase applies in order.
 */
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class ColumnExchangersCollection : ObservableCollection<ColumnExchanger>
	{
	}
}
