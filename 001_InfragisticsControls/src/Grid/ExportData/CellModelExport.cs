using System;
using System.Linq;
using System.Text;
using System.Globalization;
using Windows.UI.Xaml;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the base class representing the properties of a cell in a grid.
    /// </summary>
    public class CellModelExport
    {
        /// <summary>
        /// Gets or sets the x coordinate of the cell.
        /// </summary>
        /// <value>
        /// The x coordinate.
        /// </value>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y coordinate of the cell.
        /// </summary>
        /// <value>
        /// The y coordinate.
        /// </value>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the height of the cell.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the width of the cell.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the selected status of the cell.
        /// </summary>
        /// <value>
        /// The selected status.
        /// </value>
        public double SelectedStatus { get; set; }

        /// <summary>
        /// Gets or sets the background brush properties.
        /// </summary>
        /// <value>
        /// The background brush data.
        /// </value>
        public BrushAppearanceData BackgroundBrushData { get; set; }

        /// <summary>
        /// Gets or sets the horizontal alignment of the cell value.
        /// </summary>
        /// <value>
        /// The horizontal alignment.
        /// </value>
        public CellContentHorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the vertical alignment of the cell value.
        /// </summary>
        /// <value>
        /// The vertical alignment.
        /// </value>
        public CellContentVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the value that is rendered to the cell.
        /// </summary>
        /// <value>
        /// The value of the cell when render value.
        /// </value>
        public string RenderValue { get; set; }

        /// <summary>
        /// Gets or sets the text brush properties of the cell.
        /// </summary>
        /// <value>
        /// The text color.
        /// </value>
        public BrushAppearanceData TextColor { get; set; }

        /// <summary>
        /// Gets or sets the font style for the cell.
        /// </summary>
        /// <value>
        /// The font style.
        /// </value>
        public string FontStyle { get; set; }

        /// <summary>
        /// Gets or sets the font variant.
        /// </summary>
        /// <value>
        /// The font variant.
        /// </value>
        public string FontVariant { get; set; }

        /// <summary>
        /// Gets or sets the font weight.
        /// </summary>
        /// <value>
        /// The font weight.
        /// </value>
        public string FontWeight { get; set; }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        /// <value>
        /// The size of the font.
        /// </value>
        public double FontSize { get; set; }

        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        /// <value>
        /// The font family.
        /// </value>
        public string FontFamily { get; set; }

        /// <summary>
        /// Gets or sets the font stretch.
        /// </summary>
        /// <value>
        /// The font stretch.
        /// </value>
        public string FontStretch { get; set; }

        /// <summary>
        /// Gets or sets the virtualization percentage. 
        /// This value represents how much of the actual cell's value is currently being presented.
        /// Virtualized fields and cells are object whose content is not fully presented due
        /// to either ScrollViewer constraints or explicit height/width.
        /// </summary>
        /// <value>
        /// The virtualization percentage.
        /// </value>
        public double VirtualizationPercentage { get; set; }

        /// <summary>
        /// Serializes this instance to JavaScript.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{ ");
            sb.Append("type : \"" + this.Type + "\", ");
            sb.Append("x : " + this.X.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("y : " + this.Y.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("height : " + this.Height.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("width : " + this.Width.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("selectedStatus : " + this.SelectedStatus.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("virtualizationPercentage : " + this.VirtualizationPercentage.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("backgroundBrushData : " + this.BackgroundBrushData.Serialize() + ", ");
            sb.Append("horizontalAlignment : " + (int)this.HorizontalAlignment + ", ");
            sb.Append("verticalAlignment : " + (int)this.VerticalAlignment + ", ");
            sb.Append("renderValue : \"" + EscapeString(this.RenderValue) + "\", ");

            if (this.TextColor != null)
            {
                sb.Append("textColor : " + this.TextColor.Serialize() + ", ");
            }

            if (!string.IsNullOrEmpty(this.FontStyle))
            {
                sb.Append("fontStyle : \"" + this.FontStyle + "\", ");
            }
            if (!string.IsNullOrEmpty(this.FontVariant))
            {
                sb.Append("fontVariant : \"" + this.FontVariant + "\", ");
            }
            if (!string.IsNullOrEmpty(this.FontWeight))
            {
                sb.Append("fontWeight : \"" + this.FontWeight + "\", ");
            }
            if (!string.IsNullOrEmpty(this.FontFamily))
            {
                sb.Append("fontFamily : \"" + this.FontFamily + "\", ");
            }
            if (!string.IsNullOrEmpty(this.FontStretch))
            {
                sb.Append("fontStretch : \"" + this.FontStretch + "\", ");
            }
            if (!Double.IsNaN(this.FontSize))
            {
                sb.Append("fontSize : " + this.FontSize.ToString(CultureInfo.InvariantCulture) + ", ");
            }
            
            this.SerializeOverride(sb);

            string s = sb.ToString();
            if (s.EndsWith(", "))
            {
                s = s.Substring(0, s.Length - 2);
            }
            s += "} ";
            return s;
        }

        /// <summary>
        /// Gets the type of the export.
        /// </summary>
        /// 
        /// <value>
        /// The type.
        /// </value>
        protected virtual string Type
        {
            get
            {
                return "Cell";
            }
        }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        /// <returns></returns>
        protected virtual void SerializeOverride(StringBuilder sb) { }

        /// <summary>
        /// Escapes a text for a double-quoted string of the serialized script; null becomes empty.
        /// </summary>
        internal static string EscapeString(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append("\\\\"); break;
                    case '"': escaped.Append("\\\""); break;
                    case '\n': escaped.Append("\\n"); break;
                    case '\r': escaped.Append("\\r"); break;
                    default: escaped.Append(c); break;
                }
            }
            return escaped.ToString();
        }
    }
}
