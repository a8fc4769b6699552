/*
 * A text cell for date and time values that adds nothing to TextCell.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{

    internal class DateTimeCell : TextCell
    {

        public DateTimeCell()
            : base()
        {

        }
    }
}
