using Infragistics.Controls.Grid.Implementation;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Class for storing visual data for a gird. The visual data contains width, height and layers with their respective cells.
    /// </summary>
    public class VisualModelExport
    {
        /// <summary>
        /// Gets or sets the actual visible region.
        /// </summary>
        /// <value>
        /// The actual visible region.
        /// </value>
        public Rect ActualVisibleRegion { get; set; }

        /// <summary>
        /// Gets or sets the absolute width of the grid.
        /// </summary>
        /// <value>
        /// The absolute width.
        /// </value>
        public double AbsoluteWidth { get; set; }

        /// <summary>
        /// Gets or sets the absolute height of the grid.
        /// </summary>
        /// <value>
        /// The absolute height.
        /// </value>
        public double AbsoluteHeight { get; set; }

        /// <summary>
        /// Gets or sets the full height of the header rows.
        /// </summary>
        /// <value>
        /// The header height.
        /// </value>
        public double FullHeaderHeight { get; set; }

        /// <summary>
        /// Gets or sets the height of the fixed rows.
        /// </summary>
        /// <value>
        /// The height of the fixed row.
        /// </value>
        public double FixedRowHeight { get; set; }

        /// <summary>
        /// Gets or sets the width of the fixed columns on the left side of the grid.
        /// </summary>
        /// <value>
        /// The width of the left fixed column.
        /// </value>
        public double FixedColumnWidthLeft { get; set; }

        /// <summary>
        /// Gets or sets the width of the fixed columns on the right side of the grid.
        /// </summary>
        /// <value>
        /// The width of the right fixed column.
        /// </value>
        public double FixedColumnWidthRight { get; set; }

        /// <summary>
        /// Gets or sets the column spacing used in the grid.
        /// </summary>
        /// <value>
        /// The column spacing.
        /// </value>
        public double ColumnSpacing { get; set; }

        /// <summary>
        /// Gets or sets the left separator.
        /// </summary>
        /// <value>
        /// The left separator.
        /// </value>
        public double SeparatorLeft { get; set; }

        /// <summary>
        /// Gets or sets the right separator.
        /// </summary>
        /// <value>
        /// The right separator.
        /// </value>
        public double SeparatorRight { get; set; }

        /// <summary>
        /// Gets or sets the top.
        /// </summary>
        /// <value>
        /// The top.
        /// </value>
        public double Top { get; set; }

        /// <summary>
        /// Gets or sets the left.
        /// </summary>
        /// <value>
        /// The left.
        /// </value>
        public double Left { get; set; }

        /// <summary>
        /// Gets or sets the height of the grid.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the width of the grid.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the sub content layer. This layer contains child rows and row separators.
        /// </summary>
        /// <value>
        /// The sub content layer.
        /// </value>
        public GridLayerExport SubContentLayer { get; set; }

        /// <summary>
        /// Gets or sets the content layer. This layer contain data cells that are not fixed.
        /// </summary>
        /// <value>
        /// The content layer.
        /// </value>
        public GridLayerExport ContentLayer { get; set; }

        /// <summary>
        /// Gets or sets the fixed layer. This layer contains data cells that are fixed.
        /// </summary>
        /// <value>
        /// The fixed layer.
        /// </value>
        public GridLayerExport FixedLayer { get; set; }

        /// <summary>
        /// Gets or sets the decorator layer. Cells in this layer are used to draw borders for the data cells and to indicate position.
        /// </summary>
        /// <value>
        /// The decorator layer.
        /// </value>
        public GridLayerExport DecoratorLayer { get; set; }

        /// <summary>
        /// Gets or sets the header layer. This layer contains the header cells that are not fixed.
        /// </summary>
        /// <value>
        /// The header layer.
        /// </value>
        public GridLayerExport HeaderLayer { get; set; }

        /// <summary>
        /// Gets or sets the header decorator layer. Cells in this layer decorate the header layers.
        /// </summary>
        /// <value>
        /// The header decorator layer.
        /// </value>
        public GridLayerExport HeaderDecoratorLayer { get; set; }

        /// <summary>
        /// Gets or sets the fixed header layer. This layer contain the header cells that are fixed.
        /// </summary>
        /// <value>
        /// The fixed header layer.
        /// </value>
        public GridLayerExport FixedHeaderLayer { get; set; }

        /// <summary>
        /// Gets or sets the hidden layer. Hidden layer contains cells that are no longer visible within the
        /// grid. These are out of view and should not be considered for render. These cells are kept in this 
        /// sorted list for performance reasons.
        /// </summary>
        /// <value>
        /// The hidden layer.
        /// </value>
        public GridLayerExport HiddenLayer { get; set; }

        /// <summary>
        /// Gets or sets the Dip Scaling Ratio to use in emulation mode.
        /// </summary>
        public double DipScalingRatio { get; set; }

        public VisualModelExport()
        {
            this.ActualVisibleRegion = Rect.Empty;
            SubContentLayer = new GridLayerExport("SubContentLayer");
            ContentLayer = new GridLayerExport("ContentLayer");
            FixedLayer = new GridLayerExport("FixedLayer");
            DecoratorLayer = new GridLayerExport("DecoratorLayer");
            HeaderLayer = new GridLayerExport("HeaderLayer");
            HeaderDecoratorLayer = new GridLayerExport("HeaderDecoratorLayer");
            FixedHeaderLayer = new GridLayerExport("FixedHeaderLayer");
            HiddenLayer = new GridLayerExport("HiddenLayer");
            DipScalingRatio = 1.0d;
        }

        internal void UpdateLayerOrder ()
        {
            this.GridLayers = new List<GridLayerExport>();
            this.GridLayers.Add(ContentLayer);
            this.GridLayers.Add(DecoratorLayer);
            this.GridLayers.Add(FixedLayer);
            this.GridLayers.Add(HeaderLayer);
            this.GridLayers.Add(HeaderDecoratorLayer);
            this.GridLayers.Add(FixedHeaderLayer);
        }

        /// <summary>
        /// Gets the list of GridLayers in the grid.
        /// </summary>
        /// <value>
        /// The grid layers.
        /// </value>
        public List<GridLayerExport> GridLayers { get; private set; }

        /// <summary>
        /// Gets or sets the header height.
        /// </summary>
        /// <value>
        /// The height of the header.
        /// </value>
        public int HeaderHeight { get; internal set; }

        /// <summary>
        /// Resets this instance. This removes all cells from all layers.
        /// </summary>
        public void Reset()
        {
            SubContentLayer.Clear();
            ContentLayer.Clear();
            FixedLayer.Clear();
            DecoratorLayer.Clear();
            HeaderLayer.Clear();
            HeaderDecoratorLayer.Clear();
            FixedHeaderLayer.Clear();
        }

        /// <summary>
        /// Serializes this instance to JavaScript object.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("top : " + this.Top.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("left : " + this.Left.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("height : " + this.Height.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("width : " + this.Width.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("absoluteWidth : " + this.AbsoluteWidth.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("absoluteHeight : " + this.AbsoluteHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("headerHeight : " + this.FullHeaderHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedRowHeight : " + this.FixedRowHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedColumnWidthLeft : " + this.FixedColumnWidthLeft.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedColumnWidthRight : " + this.FixedColumnWidthRight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("dipScalingRatio: " + this.DipScalingRatio.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("columnSpacing : " + this.ColumnSpacing.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("separatorLeft : " + this.SeparatorLeft.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("separatorRight : " + this.SeparatorRight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("subContentLayer: " + this.SubContentLayer.Serialize() + ", ");
            sb.Append("contentLayer : " + this.ContentLayer.Serialize() + ", ");
            sb.Append("fixedLayer : " + this.FixedLayer.Serialize() + ", ");
            sb.Append("decoratorLayer : " + this.DecoratorLayer.Serialize() + ", ");
            sb.Append("headerLayer : " + this.HeaderLayer.Serialize() + ", ");
            sb.Append("headerDecoratorLayer : " + this.HeaderDecoratorLayer.Serialize() + ", ");
            sb.Append("fixedHeaderLayer : " + this.FixedHeaderLayer.Serialize() + ", ");
            sb.Append("actualVisibleRegion: { left: " + this.ActualVisibleRegion.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.ActualVisibleRegion.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + this.ActualVisibleRegion.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.ActualVisibleRegion.Height.ToString(CultureInfo.InvariantCulture) + "}");
            sb.Append("}");
            return sb.ToString();
        }
    }
}
