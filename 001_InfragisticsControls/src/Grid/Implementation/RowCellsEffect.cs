/*
 * Targets every cell of one row. A cell matches when its section, row and fixed position equal the
 * stored path, whatever its column. Row insertions and removals shift the stored path.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    // used for animations, to specify animatable properties for all cells in a row
	internal class RowCellsEffect : GridEffect
	{
        public RowPath Path { get; set; }

        public override bool AppliesToCell(CellPath path, VisualModel model)
        {
            if (Path.Section == path.Section && Path.Row == path.Row && Path.FixedPosition == path.FixedPosition)
            {
                return true;
            }
            return false;
        }

        public override void OnRowInsertedAt(RowPath path)
        {
            Path = (CellPath)ModifyRowForInsertion(Path, path);
        }

        public override void OnRowRemovedAt(RowPath path)
        {
            Path = (CellPath)ModifyRowForRemoval(Path, path);
        }

        public override int GetRelativeIndex(VisualModel model, CellPath item)
        {
            if (StartItem == null)
                return 0;

            // The relative index is the column distance from the start item; for example, start
            // column 2 and item column 5 give 3.
            return item.Column - StartItem.Column;
        }
    }
}
