/*
 * A plain GridCellBase with no children of its own, used as the native view for row separator
 * models.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class RowSeparatorCell : GridCellBase
    {
        public RowSeparatorCell()
        {

        }
    }
}
