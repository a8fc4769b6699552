/*
 * A named map from CellPath to CellModel; VisualModel keeps ten of these and walks them in a fixed
 * order.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml.Media.Animation;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridLayer : FastIterationDictionary<CellPath, CellModel>
    {
        public String Name
        {
            get;
            set;
        }

        public GridLayer(String name)
        {
            Name = name;
        }
    }
}
