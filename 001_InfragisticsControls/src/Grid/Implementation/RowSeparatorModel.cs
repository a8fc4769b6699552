/*
 * Cell model for a row separator. It adds no properties of its own and exports as a
 * RowSeparatorModelExport filled only with the shared cell fields from the base.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class RowSeparatorModel :CellModel
    {
        public RowSeparatorModel()
        {
        }






        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.RowSeparatorModelExport();
            export = base.CreateModelExport(export);

            return export;

        }


    }
}
