/*
 * Header variant of the template cell model that differs only in producing a
 * TemplateHeaderCellModelExport. When it creates the export, TemplateCellModel fills it and casts
 * it to its own export type, so the header export has to pass that cast too.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TemplateHeaderCellModel : TemplateCellModel
    {
        /// <summary>
        /// Creates a Model export representing the current object.
        /// </summary>
        /// <returns>An export representing this instance.</returns>
        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport();

            export = base.CreateModelExport(export);

            Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport exp = (Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport)export;
            exp.Value = this.Value;
            return exp;

        }
    }

}
