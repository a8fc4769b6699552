/*
 * Targets one whole row, matched by full equality with its stored RowPath. The manager ticks it
 * per section and keeps Path in step with row insertions and removals through the base-class
 * helpers.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    // used for animations, to specify animatable properties for a row
	internal class RowEffect : GridEffect
	{
        public RowPath Path { get; set; }

        public override bool AppliesToRow(RowPath path, VisualModel model)
        {
            if (Path.Equals(path))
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
    }
}
