using System;

namespace Infragistics.Controls.Grid.Implementation
{
    // used for tweening, to specify that a 'tween' should happen to a value at the specified path for a series of milliseconds
	internal class CellEffect : GridEffect
	{
        public override bool AppliesToCell(CellPath path, VisualModel model)
        {
            if (path.Equals(Path))
            {
                return true;
            }
            return false;
        }

        public CellPath Path { get; set; }

        public override void OnRowInsertedAt(RowPath path)
        {
            Path = (CellPath)ModifyRowForInsertion(Path, path);
        }

        public override void OnRowRemovedAt(RowPath path)
        {
            Path = (CellPath)ModifyRowForRemoval(Path, path);
        }
    }
}
