/*
 * Header cell that adds a TextBlock, vertically centered and left aligned, to its children; the
 * presenter writes header text into it.
 */
using Infragistics.Controls.Grid.Implementation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls.Grid
{
	internal class TextHeaderCell : GridCellBase
	{
		public TextBlock TextBlock { get; set; }

		public TextHeaderCell()
		{
			this.TextBlock = new TextBlock();
			this.TextBlock.VerticalAlignment = VerticalAlignment.Center;

			this.TextBlock.HorizontalAlignment = HorizontalAlignment.Left;
			this.Children.Add(this.TextBlock);
		}
	}
}
