/*
 * Observable list of property setters that a responsive phase applies in order.
 */
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class ColumnPropertySettersCollection : ObservableCollection<ColumnPropertySetter>
	{

	}
}
