/*
 * Targets every cell of one column, found by the column's unique id, and numbers each cell by its
 * row distance from the start item. A cell matches only while the column still exists and both its
 * column index and its fixed position agree. The relative index counts rows, plus one step for
 * each non-zero section header or footer crossed between sections, plus one more when the grid
 * shows a column header.
 */
using System;


namespace Infragistics.Controls.Grid.Implementation
{
    // used for animations, to specify animatable properties for all cells in a column
	internal class ColumnCellsEffect: GridEffect
	{
        /// <summary>
        /// Unique id of the target column. It is looked up through the model on each call, so once
        /// the column is gone the effect matches no cell.
        /// </summary>
        public long ColumnId { get; set; }

        public override bool AppliesToCell(CellPath path, VisualModel model)
        {
            ColumnInfo column = model.GetColumnById(ColumnId);
            if (column == null)
                return false;

            // Both the column index and the fixed position must equal the cell's, so a cell with
            // the same index in another fixed region does not match.
            if (path.Column == column.Index && column.Position == path.FixedPosition)
            {
                return true;
            }

            return false;
        }

        protected override CellPath GetTrueStart(VisualModel model)
        {
            // When a column header is shown, the start becomes a new path with the same fixed
            // position and column and -100 as its last two arguments. Otherwise StartItem is used
            // as is.
            if (model.FullHeaderHeight > 0)
            {
                CellPath sartItem = this.StartItem;
                return new CellPath(sartItem.FixedPosition, sartItem.Column, -100, -100);
            }

            return StartItem;
        }

        public override int GetRelativeIndex(VisualModel model, CellPath item)
        {
            CellPath start = StartItem;
            CellPath current = item;

            if (current == null)
                return 0;

            // Header cells get index 0, the same as a missing item.
            if (current.IsHeaderCell)
            {
                return 0;
            }

            // When the grid has a column header, every content cell is numbered one step further.
            int headerOffset = 0;

            if (model.FullHeaderHeight > 0)
                headerOffset++;

            if (start == null)
                return 0;
            if (current.Section == start.Section)
            {
                // In the same section the index is the plain row difference plus the header
                // offset. For example, start row 3, current row 5 and a header shown give 3.
                return current.Row - start.Row + headerOffset;
            }
            else
            {
                int index = headerOffset;
                int i = start.Section;
                if (current.Section > start.Section)
                {
                    // Walking down adds the rest of the start section and its footer, then each
                    // full middle section with its header and footer, then the target section's
                    // header and its rows up to the current row. For example, start at section 0
                    // row 3 of 10 rows with a footer, current at section 1 row 2 with a header,
                    // and a column header shown: 1 + 6 + 1 + 1 + 3 = 12.
                    for (; i <= current.Section; i++)
                    {
                        if (i == start.Section)
                        {
                            index += model.Sections[i].RowCount - 1 - start.Row;

                            if (model.Sections[i].FooterHeight > 0)
                                index++;
                        }
                        else if (i == current.Section)
                        {
                            if (model.Sections[i].HeaderHeight > 0)
                                index++;

                            index += current.Row + 1;
                        }
                        else
                        {
                            if (model.Sections[i].HeaderHeight > 0)
                                index++;

                            index += model.Sections[i].RowCount;

                            if (model.Sections[i].FooterHeight > 0)
                                index++;
                        }
                    }
                }
                else if (current.Section < start.Section)
                {
                    // Walking up uses the same counting with negative steps, subtracting rows and
                    // any header or footer crossed.
                    for (; i >= current.Section; i--)
                    {
                        if (i == start.Section)
                        {
                            index -= start.Row;

                            if (model.Sections[i].HeaderHeight > 0)
                                index--;
                        }
                        else if (i == current.Section)
                        {
                            if (model.Sections[i].FooterHeight > 0)
                                index--;

                            index -= model.Sections[i].RowCount - current.Row;
                        }
                        else
                        {
                            if (model.Sections[i].HeaderHeight > 0)
                                index--;

                            index -= model.Sections[i].RowCount;

                            if (model.Sections[i].FooterHeight > 0)
                                index--;
                        }
                    }
                }
                return index;
            }
        }
    }
}
