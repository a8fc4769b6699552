/*
 * A text cell for numbers whose text block starts right-aligned and vertically centred, instead of
 * TextCell's left alignment.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class NumericCell : TextCell
    {
        public NumericCell()
            : base()
        {
            this.TextBlock.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center;
            this.TextBlock.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
        }
    }
}
