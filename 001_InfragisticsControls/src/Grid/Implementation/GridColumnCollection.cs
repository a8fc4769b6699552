/*
 * An observable list of columns, so adds and removes raise collection-change notifications.
 */
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridColumnCollection : ObservableCollection<Column>
	{
	}
}
