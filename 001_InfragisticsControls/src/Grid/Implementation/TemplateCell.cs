/*
 * A cell panel that hosts arbitrary content in a ContentControl. It can add a grey square
 * placeholder on top, whose opacity the presenter sets against the content's.
 */
using System;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TemplateCell : GridCellBase
    {
        private static Random _rand = new Random();

        public ContentControl Content { get; set; }
        public TemplateCell()
        {
            this.Content = new ContentControl();
            this.Children.Add(this.Content);
        }

        public Rectangle Placeholder { get; set; }
        /// <summary>
        /// Must precede the other placeholder calls, which use Placeholder unchecked. The square is
        /// centred, filled with semi-transparent grey, and starts fully transparent.
        /// </summary>
        public override void CreatePlaceholderVisual()
        {
            base.CreatePlaceholderVisual();
            this.Placeholder = new Rectangle();

            this.Placeholder.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center;
            this.Placeholder.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Center;
            this.Placeholder.Fill = new SolidColorBrush(Windows.UI.Color.FromArgb(120, 120, 120, 120));
            this.Placeholder.Opacity = 0;
            this.Children.Add(this.Placeholder);
        }

        public override void UpdatePlaceholderVisualOpacity(double opacity)
        {
            base.UpdatePlaceholderVisualOpacity(opacity);
            this.Placeholder.Opacity = opacity;
        }

        public override void UpdatePlaceholderSize(CellModel model)
        {
            base.UpdatePlaceholderSize(model);
            // The side is the shorter of the model's width and height, so a 120 by 30 cell gets a
            // 30 by 30 square.
            int placeholderSize = Math.Min(model.Width, model.Height);

            this.Placeholder.Width = placeholderSize;
            this.Placeholder.Height = placeholderSize;
        }


    }
}
