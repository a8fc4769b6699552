using System;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the exported data of a RowSeperatorModel.
    /// </summary>
    public class RowSeparatorModelExport : CellModelExport
    {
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
                return "RowSeparator";
            }
        }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        /// <returns></returns>
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }

    }
}
