using System;
using System.Linq;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the class representing the exported data of the TextCellModel.
    /// </summary>
    public class TextCellModelExport : CellModelExport
    {
        /// <summary>
        /// Gets or sets the TextCellModel's value.
        /// </summary>
        public string TextValue { get; set; }
        
        /// <summary>
        /// Gets or sets the cell's format string.
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// Gets the type of the export.
        /// </summary>
        /// 
        /// <value>
        /// The type.
        /// </value>
        protected override string Type
        {
            get
            {
                return "TextCell";
            }
        }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("textValue : \"" + EscapeString(this.TextValue) + "\", ");
            sb.Append("formatString : \"" + EscapeString(this.FormatString) + "\", ");
        }
    }
}
