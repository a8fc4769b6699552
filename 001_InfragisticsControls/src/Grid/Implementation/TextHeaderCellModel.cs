/*
 * Header variant of the text cell model that only swaps in a TextHeaderCellModelExport.
 * TextCellModel fills the text and format string, and the final cast throws if a caller supplied
 * an export of another type.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TextHeaderCellModel : TextCellModel
    {
        public TextHeaderCellModel()
        {
        }

        /// <summary>
        /// Creates a Model export representing the current object.
        /// </summary>
        /// <returns>An export representing this instance.</returns>
        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.TextHeaderCellModelExport();

            export = base.CreateModelExport(export);
            return (Infragistics.Controls.Grid.ExportData.TextHeaderCellModelExport)export;

        }
    }

}
