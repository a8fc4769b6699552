using Infragistics.Controls.Grid.ExportData;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
    /// <summary>
    /// Turns brushes into the plain data of an exported visual model.
    /// </summary>
    internal static class AppearanceHelper
    {
        /// <summary>
        /// Returns the data of a solid colour brush or of a linear gradient; null for no brush.
        /// </summary>
        public static BrushAppearanceData FromBrushExtended(Brush brush)
        {
            if (brush == null)
            {
                return null;
            }
            BrushAppearanceData data = new BrushAppearanceData() { Opacity = brush.Opacity };
            SolidColorBrush solid = brush as SolidColorBrush;
            if (solid != null)
            {
                data.Type = "solid";
                data.Color = solid.Color;
            }
            LinearGradientBrush linear = brush as LinearGradientBrush;
            if (linear != null)
            {
                data.Type = "linear";
                data.StartPoint = linear.StartPoint;
                data.EndPoint = linear.EndPoint;
                foreach (GradientStop stop in linear.GradientStops)
                {
                    data.Stops.Add(new System.Collections.Generic.KeyValuePair<double, Windows.UI.Color>(stop.Offset, stop.Color));
                }
            }
            return data;
        }
    }
}
