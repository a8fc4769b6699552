using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Windows.Foundation;
using Windows.UI;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// The plain data of a brush in an exported visual model: a solid colour, or a linear gradient's
    /// end points and stops.
    /// </summary>
    public class BrushAppearanceData
    {
        /// <summary>
        /// Gets or sets the kind of brush: "solid" or "linear".
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the colour of a solid brush.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the opacity of the brush.
        /// </summary>
        public double Opacity { get; set; }

        /// <summary>
        /// Gets or sets the start point of a linear gradient.
        /// </summary>
        public Point StartPoint { get; set; }

        /// <summary>
        /// Gets or sets the end point of a linear gradient.
        /// </summary>
        public Point EndPoint { get; set; }

        /// <summary>
        /// Gets the offsets and colours of a gradient's stops.
        /// </summary>
        public IList<KeyValuePair<double, Color>> Stops { get; } = new List<KeyValuePair<double, Color>>();

        /// <summary>
        /// Serializes this instance to JavaScript.
        /// </summary>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{ type : \"" + this.Type + "\", opacity : " + Number(this.Opacity) + ", ");
            if (this.Type == "linear")
            {
                sb.Append("startX : " + Number(this.StartPoint.X) + ", startY : " + Number(this.StartPoint.Y) + ", ");
                sb.Append("endX : " + Number(this.EndPoint.X) + ", endY : " + Number(this.EndPoint.Y) + ", stops : [");
                for (int i = 0; i < this.Stops.Count; i++)
                {
                    sb.Append((i > 0 ? ", " : " ") + "{ offset : " + Number(this.Stops[i].Key) + ", color : " + Css(this.Stops[i].Value) + " }");
                }
                sb.Append(" ]");
            }
            else
            {
                sb.Append("color : " + Css(this.Color));
            }
            sb.Append(" }");
            return sb.ToString();
        }

        private static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Css(Color c)
        {
            return "\"rgba(" + c.R + ", " + c.G + ", " + c.B + ", " + Number(c.A / 255.0) + ")\"";
        }
    }
}
