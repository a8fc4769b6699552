using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the exported data for a NumericCellModel.
    /// </summary>
    public class NumericCellModelExport : CellModelExport
    {
        /// <summary>
        /// Gets or sets the numeric cell's value.
        /// </summary>
        public double NumericValue { get; set; }

        /// <summary>
        /// Gets or sets the maximum decimal places.
        /// </summary>
        public int MaxDecimalPlaces { get; set; }

        /// <summary>
        /// Gets or sets the minimum decimal places.
        /// </summary>
        public int MinDecimalPlaces { get; set; }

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
                return "NumericCell";
            }
        }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("numericValue : " + this.NumericValue.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("maxDecimalPlaces : " + this.MaxDecimalPlaces + ", ");
            sb.Append("minDecimalPlaces : " + this.MinDecimalPlaces + ", ");
        }
    }
}
