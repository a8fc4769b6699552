using System;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the exported data of a CellTemplateCellModel.
    /// </summary>
    public class TemplateCellModelExport : CellModelExport
    {
        /// <summary>
        /// Gets or sets the value of the cell.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value { get; set; }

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
                return "TemplateCell";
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
