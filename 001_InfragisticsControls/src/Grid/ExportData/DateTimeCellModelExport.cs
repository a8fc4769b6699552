using System;
using System.Linq;
using System.Text;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the class representing a DateTimeCellModel.
    /// </summary>
    public class DateTimeCellModelExport : CellModelExport
    {
        /// <summary>
        /// Gets or sets the value of the DateTime cell.
        /// </summary>
        /// <value>
        /// The date time value.
        /// </value>
        public DateTime DateTimeValue { get; set; }

        /// <summary>
        /// Gets or sets the value of the DateTimeOffset cell.
        /// </summary>
        /// <value>
        /// The date time offset value.
        /// </value>
        public DateTimeOffset DateTimeOffsetValue { get; set; }

        /// <summary>
        /// Gets or sets the DateTimeFormat of the DateTime cell.
        /// </summary>
        /// <value>
        /// The date time format.
        /// </value>
        public int DateTimeFormat { get; set; }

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
                return "DateTimeCell";
            }
        }

        /// <summary>
        /// Gets a value indicating whether the DateTimeOffset value of a DateTime cell is set.
        /// </summary>
        /// <value>
        ///   <c>true</c> if of the DateTimeOffset value should be used; otherwise, <c>false</c> to use the DateTimeValue.
        /// </value>
        public bool IsOffsetValue { get; internal set; }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        /// <returns></returns>
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("dateTimeFormat : " + this.DateTimeFormat + ", ");
        }
    }
}
