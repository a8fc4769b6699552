/*
 * A cell panel that shows one TextBlock, left-aligned and vertically centred. It can add a
 * bar-shaped placeholder shaped like a line of text. The bar's height follows the font size, its
 * width is drawn at random within a range of the cell width, and it takes the text's alignment and
 * brush.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class TextCell : GridCellBase
    {
        private static Random _rand = new Random();

        public TextBlock TextBlock { get; set; }
        public TextCell()
        {
            this.TextBlock = new TextBlock();

            this.TextBlock.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center;
            this.TextBlock.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;
            this.Children.Add(this.TextBlock);
        }

        public Rectangle Placeholder { get; set; }

        /// <summary>
        /// Must be called before the other placeholder methods, which use Placeholder unchecked.
        /// The bar starts fully transparent.
        /// </summary>
        public override void CreatePlaceholderVisual()
        {
            base.CreatePlaceholderVisual();
            this.Placeholder = new Rectangle();

            this.Placeholder.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center;
            this.Placeholder.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;
            this.Placeholder.Fill = new SolidColorBrush(Windows.UI.Color.FromArgb(120, 120, 120, 120));
            this.Placeholder.Opacity = 0;
            this.Children.Add(this.Placeholder);
        }

        public override void UpdatePlaceholderVisualOpacity(double opacity)
        {
            base.UpdatePlaceholderVisualOpacity(opacity);
            // The opacity is scaled to a fifth, so 1 from the presenter shows the bar at 0.2.
            this.Placeholder.Opacity = opacity * 0.2;
        }

        public override void UpdatePlaceholderSize(CellModel model)
        {
            base.UpdatePlaceholderSize(model);

            // The bar is 12 high unless the font gives a real size, so a font size of 16 makes it
            // 16 high.
            double height = 12;
            if (model.FontInfo != null && model.FontInfo.FontSize.HasValue && !Double.IsNaN(model.FontInfo.FontSize.Value))
            {
                height = model.FontInfo.FontSize.Value;
            }
            this.Placeholder.Height = height;

            // A width already between 20% and 65% of the cell is kept, so the bar does not jump on
            // each update. Otherwise, as on the first call when Width is still NaN, a new width is
            // drawn in that range. A 200-wide cell gets a width between 40 and 130.
            double minWidth = model.Width * 0.2;
            double maxWidth = model.Width * 0.65;

            if (this.Placeholder.Width >= minWidth && this.Placeholder.Width <= maxWidth)
            {
                return;
            }
            else
            {
                this.Placeholder.Width = (_rand.NextDouble() * (maxWidth - minWidth)) + minWidth;
            }
        }

        public override void UpdatePlaceholderAlignment(CellContentHorizontalAlignment horizontal, CellContentVerticalAlignment vertical)
        {
            base.UpdatePlaceholderAlignment(horizontal, vertical);
            // The resolved alignments (never Auto) match XAML's members in order.
            this.Placeholder.HorizontalAlignment = (Windows.UI.Xaml.HorizontalAlignment)horizontal;
            this.Placeholder.VerticalAlignment = (Windows.UI.Xaml.VerticalAlignment)vertical;
        }

        public override void UpdatePlaceholderColor(Brush foreground)
        {
            base.UpdatePlaceholderColor(foreground);
            this.Placeholder.Fill = foreground;
        }
    }
}
