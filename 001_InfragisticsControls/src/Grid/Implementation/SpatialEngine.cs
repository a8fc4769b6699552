/*
 * Computes grid geometry into the VisualModel: section offsets and heights, fixed and star column
 * widths, and the total size. It converts pixel positions to columns and rows and back. It also
 * re-keys cell models in the grid layers and moves per-column spacer lists when columns or rows
 * are inserted, removed, moved or reset. InvalidateLayoutData rebuilds sections and columns and
 * then calls InvalidateColumnWidths, which uses UpdateStarWidths for star columns. The offset
 * queries read the ActualWidth and spacing values those passes store. A column move parks cells at
 * column -800 and spacers in _yankedSpacers between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class SpatialEngine
    {
        private List<ColumnInfo> _pendingColumnShowingAnimation = new List<ColumnInfo>();
        /// <summary>
        /// Maps UniqueID to the previous layout's ColumnInfo so the objects are reused. Fields the
        /// rebuild does not reassign, such as LeftPercentOffset for a column neither Hidden nor
        /// Visible, carry over.
        /// </summary>
        private Dictionary<long, ColumnInfo> _previousColumns = new Dictionary<long, ColumnInfo>();
        private bool _columnsDisplayed = false;
        /// <summary>
        /// Spacers taken off a column by YankColumn; OnColumnMoved empties this list onto the
        /// column's new index.
        /// </summary>
        private GridColumnSpacerCollection _yankedSpacers = new GridColumnSpacerCollection();

        public void InvalidateLayoutData(Grid controller, VisualModel model, int availableWidth)
        {
            // Height starts at the top inset, and FixedRowHeight measures the area above the first
            // section; both get the full header height added later.
            model.AbsoluteHeight = 0;
            model.AbsoluteWidth = 0;
            model.AbsoluteHeight += (int)(controller.Inset.Top);
            model.FixedRowHeight = (int)(controller.Inset.Top);
            model.Sections.Clear();

            _previousColumns.Clear();
            for (int i = 0; i < controller.Model.Columns.Count; i++)
            {
                // The snapshot is taken before ResetColumns; Dictionary.Add throws if two columns
                // share a UniqueID.
                _previousColumns.Add(controller.Model.Columns[i].UniqueID, controller.Model.Columns[i]);
            }
            model.ResetColumns();

            model.FixedColumnWidthLeft = 0;
            model.FixedColumnWidthRight = 0;

            controller.Model.ColumnSpacing = controller.ColumnSpacingWidth;

            // Without an adapter the layout stays empty: no sections, no columns laid out, and
            // AbsoluteHeight equal to the top inset.
            if (controller.Adapter == null)
            {
                return;
            }

            int sectionCount = controller.Adapter.SectionCount;

            // At least one section is laid out even when the adapter reports none, so
            // PositionToRow has a last section to fall back on.
            sectionCount = System.Math.Max(1, sectionCount);

            // The header separator counts only when a header is shown: HeaderHeight 40 with
            // RowSeparatorHeight 1 gives FullHeaderHeight 41, and HeaderHeight 0 gives 0.
            controller.Model.HeaderRowSeparatorHeight = (controller.HeaderHeight > 0) ? controller.RowSeparatorHeight : 0;

            controller.Model.FullHeaderHeight = controller.HeaderHeight + controller.Model.HeaderRowSeparatorHeight;
            controller.Model.HeaderHeight = controller.HeaderHeight;
            controller.Model.AbsoluteHeight += controller.Model.FullHeaderHeight;
            controller.Model.FixedRowHeight += controller.Model.FullHeaderHeight;
            for (int i = 0; i < sectionCount; i++)
            {
                SectionInfo sectionInfo = new SectionInfo();
                sectionInfo.Index = i;
                // Sections stack on the running height: a top inset of 10 and a full header of 41
                // put section 0 at 51, and if that section totals 300 the next one starts at 351.
                sectionInfo.Offset = model.AbsoluteHeight;

                sectionInfo.RowCount = controller.Adapter.GetRowCountForSection(i);

                sectionInfo.HeaderHeight = controller.SectionHeaderHeight;
                sectionInfo.FooterHeight = controller.SectionFooterHeight;

                sectionInfo.RowSeparatorHeight = controller.RowSeparatorHeight;
                sectionInfo.RowSpacing = controller.RowSpacingHeight;
                sectionInfo.RowHeight = controller.RowHeight;
                // TotalRowHeight is the row count times RowHeight only (20 rows of 30 give 600);
                // separator and spacing are kept in their own fields.
                sectionInfo.TotalRowHeight = sectionInfo.RowCount * sectionInfo.RowHeight;

                controller.Model.AbsoluteHeight += sectionInfo.ResolveTotalHeight();

                controller.Model.Sections.Add(sectionInfo);
            }

        
            ColumnWidth defaultWidth = controller.DefaultColumnWidth;


            int sum = 0;
            
            _pendingColumnShowingAnimation.Clear();

            for (sum = 0; sum < controller.ActualColumns.Count; sum++)
            {
                ColumnInfo columnInfo = new ColumnInfo();

                // An existing ColumnInfo with the same UniqueId replaces the fresh one, keeping
                // the fields not set below.
                if (_previousColumns.ContainsKey(controller.ActualColumns[sum].UniqueId))
                {
                    columnInfo = _previousColumns[controller.ActualColumns[sum].UniqueId];
                }

                columnInfo.Index = sum;
                Column column = controller.ActualColumns[sum];
                columnInfo.Key = column.Key;
                columnInfo.UniqueID = column.UniqueId;
                // Hidden columns get offset -1 and Visible ones 0. Columns in other states keep
                // their earlier offset, which GetVisibleRatio turns into a partial star share.
                if (column.State == ColumnStates.Hidden)
                {
                    columnInfo.LeftPercentOffset = -1;
                }
                if (column.State == ColumnStates.Visible)
                {
                    columnInfo.LeftPercentOffset = 0;
                }

                columnInfo.State = column.State;
                // A column without a Width is laid out with ColumnWidth.Default, and every column
                // is laid out unfixed.
                columnInfo.Width = column.Width ?? ColumnWidth.Default;
                columnInfo.Position = FixedCellPositions.None;
                controller.Model.AddColumn(columnInfo);
            }

            _previousColumns.Clear();


            controller.Model.FixedColumnWidthLeft = 0;
            controller.Model.FixedColumnWidthRight = 0;

            // Widths are computed only after all columns are added, because that pass walks
            // model.Columns.
            InvalidateColumnWidths(controller, model, availableWidth);

            controller.EffectManager.ForceTickRows();

            // The bottom inset is added last so it closes the height after all sections.
            controller.Model.AbsoluteHeight += (int)(controller.Inset.Bottom);
        }

        /// <summary>
        /// Both running widths start with one ColumnSpacing for the leading gap. totalWidth counts
        /// every column and sets the space left for stars. absoluteWidth counts only columns that
        /// are neither Hidden nor Moving and becomes the model width.
        /// </summary>
        public void InvalidateColumnWidths(Grid controller, VisualModel model, int availableWidth)
        {
            controller.Model.AbsoluteWidth = 0;
            int totalWidth = controller.Model.ColumnSpacing;
            int absoluteWidth = controller.Model.ColumnSpacing;
            double starCount = 0.0;
            List<ColumnInfo> starCols = new List<ColumnInfo>();

            var spacersCols = model.Spacers;

            foreach (ColumnInfo columnInfo in model.Columns)
            {
                // A star column weighs in as its value times its visible ratio: a fully visible 1*
                // plus a 2* with offset 0.5 give starCount 2.
                if (columnInfo.Width.IsStarSized)
                {
                    starCount += (double)columnInfo.Width.Value * GetVisibleRatio(columnInfo);
                    starCols.Add(columnInfo);
                }
                else
                {
                    // A fixed-width column adds its width plus spacing minus its rounded shift; at
                    // spacing 4, visible columns of 100 and 50 make absoluteWidth 4 + 104 + 54 =
                    // 162.
                    columnInfo.ActualWidth = columnInfo.Width.Value;

                    if (columnInfo.State != ColumnStates.Moving)
                    {
                        if (columnInfo.State != ColumnStates.Hidden)
                        {
                            absoluteWidth += columnInfo.ActualWidth;

                            absoluteWidth += controller.Model.ColumnSpacing - (int)Math.Round(columnInfo.GetShiftAmount(model));
                        }
                    }

                    // Moving columns take space in totalWidth without their shift, and Hidden
                    // columns also count there, shrinking the room left for stars.
                    if (columnInfo.State == ColumnStates.Moving)
                    {
                        totalWidth += columnInfo.ActualWidth;
                        totalWidth += controller.Model.ColumnSpacing;
                    }
                    else
                    {
                        totalWidth += columnInfo.ActualWidth;
                        totalWidth += controller.Model.ColumnSpacing - (int)Math.Round(columnInfo.GetShiftAmount(model));
                    }
                }
            }

            if (starCount > 0)
            {
                absoluteWidth = UpdateStarWidths(controller, model, availableWidth, totalWidth, absoluteWidth, starCount,
                    starCols);
            }

            controller.Model.AbsoluteWidth = absoluteWidth;
            // The side insets are added on top, so 162 with insets of 10 and 10 gives 182.
            controller.Model.AbsoluteWidth += (int)(controller.Inset.Left + controller.Inset.Right);
        }

        /// <summary>
        /// Moving columns count fully and Hidden ones not at all. Other columns lose their clamped
        /// absolute offset, so -0.25 gives 0.75 and 1.5 gives 0.
        /// </summary>
        internal double GetVisibleRatio(ColumnInfo col)
        {
            if (col.State == ColumnStates.Moving)
            {
                return 1;
            }

            if (col.State == ColumnStates.Hidden)
            {
                return 0;
            }

            var offset = Math.Abs(col.LeftPercentOffset);

            return (double)(1 - (Math.Max(0, Math.Min(1, offset))));
        }

        /// <summary>
        /// Star space is what remains after totalWidth, both insets, one spacing per star column
        /// and both separators. With 1000 available, totalWidth 162, insets of 20, two star columns
        /// at spacing 4 and no separators, 810 remain. A starCount of 3 then gives a starWidth of
        /// 270, so 1* gets 270 and 2* gets 540. starCols is not empty, since the caller requires
        /// starCount above 0.
        /// </summary>
        private static int UpdateStarWidths(Grid controller, VisualModel model, int availableWidth, int totalWidth, int absoluteWidth, double starCount, List<ColumnInfo> starCols)
        {
            availableWidth -= totalWidth;
            availableWidth -= (int)(controller.Inset.Left + controller.Inset.Right);
            availableWidth -= starCols.Count * controller.Model.ColumnSpacing;

            // the spacer is inserted outside the total width
            availableWidth -= (controller.Model.SeparatorLeft + controller.Model.SeparatorRight);

            int origTotalWidth = 0;

            double starWidth = availableWidth / starCount;

            if (starWidth < 0)
            {
                starWidth = 0;
            }

            if (availableWidth < 0)
            {
                availableWidth = 0;
            }

            HashSet<ColumnInfo> minCols = new HashSet<ColumnInfo>();

            foreach (ColumnInfo column in starCols)
            {
                // A column whose share falls below its MinimumWidth is pinned to that minimum, and
                // its width and spacing leave the remaining space. starWidth is not recomputed, so
                // the other columns keep the same per-star width; a 1* column with minimum 300 at
                // starWidth 270 gets 300.
                if (column.Width.MinimumWidth > starWidth * column.Width.Value)
                {
                    // doesn't currently have enough space
                    minCols.Add(column);
                    column.ActualWidth = column.Width.MinimumWidth;

                    if (column.State != ColumnStates.Moving)
                    {
                        if (column.State != ColumnStates.Hidden)
                        {
                            absoluteWidth += column.ActualWidth;

                            absoluteWidth += controller.Model.ColumnSpacing - (int)Math.Round(column.GetShiftAmount(model));
                        }
                    }

                    if (column.State == ColumnStates.Moving)
                    {
                        int combinedWidth = column.ActualWidth;
                        combinedWidth += controller.Model.ColumnSpacing;
                        totalWidth += combinedWidth;
                        availableWidth -= combinedWidth;
                    }
                    else
                    {
                        int combinedWidth = column.ActualWidth;
                        combinedWidth += controller.Model.ColumnSpacing - (int)Math.Round(column.GetShiftAmount(model));
                        totalWidth += combinedWidth;
                        availableWidth -= combinedWidth;
                    }
                }
            }

            if (availableWidth < 0)
            {
                availableWidth = 0;
            }

            double origVWidth = 0.0;
            foreach (ColumnInfo column in starCols)
            {
                if (!minCols.Contains(column))
                {
                    double width = Math.Max(column.Width.MinimumWidth, starWidth * column.Width.Value);
                    
                    double origNewWidth = origVWidth;
                    origVWidth += width;

                    // Rounding follows the running sum: the width is ceiled if rounding
                    // origNewWidth + width goes up, otherwise floored. From a sum of 0, 100.6
                    // becomes 101 and 100.4 becomes 100, and 100.5 also becomes 100 because
                    // Math.Round rounds midpoints to even.
                    if(Math.Round(origNewWidth + width) >= origNewWidth + width)
                        column.ActualWidth = (int)Math.Ceiling(width);
                    else
                        column.ActualWidth = (int)Math.Floor(width);

                    // Left- and right-fixed columns add to the fixed widths; only unfixed columns
                    // add a spacing to the running totals.
                    if (column.Position == FixedCellPositions.Left)
                    {
                        controller.Model.FixedColumnWidthLeft += column.ActualWidth;
                    }

                    if (column.Position == FixedCellPositions.Right)
                    {
                        controller.Model.FixedColumnWidthRight += column.ActualWidth;
                    }

                    if(column.Position == FixedCellPositions.None)
                    {
                        absoluteWidth += controller.Model.ColumnSpacing;
                        totalWidth += controller.Model.ColumnSpacing;
                        origTotalWidth += controller.Model.ColumnSpacing;
                        origVWidth += controller.Model.ColumnSpacing;
                    }

                    // Hidden columns add nothing to absoluteWidth, and Moving ones add their width
                    // without the shift.
                    if (column.State != ColumnStates.Hidden)
                    {
                        if (column.State == ColumnStates.Moving)
                        {
                            absoluteWidth += column.ActualWidth;
                        }
                        else
                        {
                            absoluteWidth += column.ActualWidth;
                            absoluteWidth -= (int)Math.Round(column.GetShiftAmount(model));
                        }
                    }

                    // origTotalWidth sums only the unpinned star columns (width plus spacing minus
                    // shift) for comparison with the space left for them.
                    if (column.State == ColumnStates.Moving)
                    {
                        totalWidth += column.ActualWidth;

                        origTotalWidth += column.ActualWidth;
                    }
                    else
                    {
                        totalWidth += column.ActualWidth;
                        totalWidth -= (int)Math.Round(column.GetShiftAmount(model));

                        origTotalWidth += column.ActualWidth;
                        origTotalWidth -= (int)Math.Round(column.GetShiftAmount(model));
                    }
                }
            }

            // Any mismatch goes into the last star column, pinned or not, as available minus
            // origTotalWidth minus one spacing. In the 810 example, 270 + 4 + 540 + 4 = 818, so
            // the extra is 810 - 818 - 4 = -12 and the 2* column becomes 528. An exact match
            // changes nothing.
            if (origTotalWidth < availableWidth)
            {
                int extraSpace = availableWidth - origTotalWidth - controller.Model.ColumnSpacing;
                starCols[starCols.Count - 1].ActualWidth += extraSpace;
                absoluteWidth += extraSpace;
                totalWidth += extraSpace;
            }

            if(origTotalWidth > availableWidth)
            {
                int extraSpace = availableWidth - origTotalWidth - controller.Model.ColumnSpacing;
                starCols[starCols.Count - 1].ActualWidth += extraSpace;
                absoluteWidth += extraSpace;
                totalWidth += extraSpace;
            }

            return absoluteWidth;
        }

        /// <summary>
        /// Sums the width plus spacing minus shift of the earlier non-Moving fixed-left columns,
        /// then adds leftEdge and col's own resolved offset. With leftEdge 0 and two earlier
        /// 80-wide columns at spacing 4, col 2 is at 168 plus that offset.
        /// </summary>
        public int GetFixedLeftColumnOffset(int col, double leftEdge, Grid controller, VisualModel model)
        {
            int colOffset = 0;
            for (int i = 0; i < col; i++)
            {
                if (model.FixedLeftColumns[i].State != ColumnStates.Moving)
                {
                    colOffset += model.FixedLeftColumns[i].ActualWidth + controller.Model.ColumnSpacing;
                    colOffset -= (int)Math.Round(model.FixedLeftColumns[i].GetShiftAmount(model));
                }
            }
            return (int)leftEdge + colOffset + (int)Math.Round(model.FixedLeftColumns[col].GetResolvedLeftOffset(model));
        }

        /// <summary>
        /// Counts back from the right edge, clamped to AbsoluteWidth. colOffset starts at
        /// FixedColumnWidthRight and loses each earlier non-Moving column's width, spacing and
        /// shift. With edge 1000, a fixed-right width of 200 and a left inset of 10, column 0 lands
        /// at 790; if column 0 is 100 wide at spacing 4, column 1 lands at 894.
        /// </summary>
        public int GetFixedRightColumnOffset(int col, double rightEdge, Grid controller, VisualModel model)
        {
            rightEdge = Math.Min(rightEdge, model.AbsoluteWidth);

            int colOffset = model.FixedColumnWidthRight;
            for (int i = 0; i < col; i++)
            {
                if (model.FixedRightColumns[i].State != ColumnStates.Moving)
                {
                    colOffset -= model.FixedRightColumns[i].ActualWidth + controller.Model.ColumnSpacing;
                    colOffset -= (int)Math.Round(model.FixedRightColumns[i].GetShiftAmount(model));
                }
            }
            return (int)rightEdge - (colOffset + (int)controller.Inset.Left) + (int)Math.Round(model.FixedRightColumns[col].GetResolvedLeftOffset(model));
        }

        /// <summary>
        /// Starts after the left inset, the fixed-left width and one spacing. For each earlier
        /// column it adds the left spacers, the width plus spacing minus shift unless Moving, and
        /// the right spacers, all measured with col's UniqueID. col's own left spacers and resolved
        /// offset come last. model.Spacers is indexed like model.Columns. With inset 10, spacing 4,
        /// no spacers and earlier widths of 100 and 50, column 2 is at 172.
        /// </summary>
        public int GetColumnOffset(int col, Grid controller, VisualModel model)
        {
            long colID = model.Columns[col].UniqueID;
            int colOffset = (int)(controller.Inset.Left) + model.FixedColumnWidthLeft + model.ColumnSpacing;

            var sList = model.Spacers;
            var mCols = model.Columns;
            
            for (int i = 0; i < col; i++)
            {
                colOffset += (int)Math.Round(sList[i].GetLeftActualWidth(colID));

                if (mCols[i].State != ColumnStates.Moving)
                {
                    colOffset += mCols[i].ActualWidth + controller.Model.ColumnSpacing;
                    colOffset -= (int)Math.Round(mCols[i].GetShiftAmount(model));
                }

                colOffset += (int)Math.Round(sList[i].GetRightActualWidth(colID));
            }

            colOffset += (int)Math.Round(sList[col].GetLeftActualWidth(colID));

            return (int)(colOffset + Math.Round(mCols[col].GetResolvedLeftOffset(model)));
        }

        /// <summary>
        /// Same walk as GetColumnOffset without col's resolved left offset, so it gives where the
        /// column's slot begins.
        /// </summary>
        public int GetStartOfColumnArea(int col, Grid controller, VisualModel model)
        {
            long colID = model.Columns[col].UniqueID;
            int colOffset = (int)(controller.Inset.Left) + model.FixedColumnWidthLeft + model.ColumnSpacing;

            var sList = model.Spacers;
            var mCols = model.Columns;

            for (int i = 0; i < col; i++)
            {
                colOffset += (int)Math.Round(sList[i].GetLeftActualWidth(colID));

                if (mCols[i].State != ColumnStates.Moving)
                {
                    colOffset += mCols[i].ActualWidth + controller.Model.ColumnSpacing;
                    colOffset -= (int)Math.Round(mCols[i].GetShiftAmount(model));
                }

                colOffset += (int)Math.Round(sList[i].GetRightActualWidth(colID));
            }

            colOffset += (int)Math.Round(sList[col].GetLeftActualWidth(colID));

            return colOffset;
        }

        /// <summary>
        /// Walks the column right edges from the fixed-left width plus the left inset, with no
        /// leading spacing, and measures spacers with ID -1. It returns the first column whose
        /// edge, including trailing spacing, reaches position. With inset 10, spacing 4 and widths
        /// of 100 and 50, the edges are 114 and 168, so position 120 maps to column 1.
        /// </summary>
        public int PositionToColumn(double position, Grid controller, VisualModel model)
        {
            int colOffset = 0;

            int cur = 0;
            cur += model.FixedColumnWidthLeft + (int)(controller.Inset.Left);

            var sList = model.Spacers;

            foreach (ColumnInfo column in model.Columns)
            {
                cur += (int)Math.Round(sList[colOffset].GetLeftActualWidth(-1));

                if (column.State != ColumnStates.Moving)
                {
                    cur += column.ActualWidth + controller.Model.ColumnSpacing;
                    cur -= (int)Math.Round(column.GetShiftAmount(model));
                }

                if (position <= cur)
                {
                    return colOffset;
                }

                cur += (int)Math.Round(sList[colOffset].GetRightActualWidth(-1));

                colOffset++;
            }

            // Positions past the last edge map to the last column; with no columns the result is
            // -1.
            int highestCol = model.Columns.Count - 1;
            if (colOffset > highestCol)
            {
                colOffset = highestCol;
            }

            return colOffset;
        }

        /// <summary>
        /// Finds the first section whose end reaches position, and a position above that section's
        /// offset is clamped to the offset. Positions past every section give the last row of the
        /// last section, so Sections must not be empty.
        /// </summary>
        public RowPath PositionToRow(double position, VisualModel model)
        {
            int count = model.Sections.Count;
            for (int i = 0; i < count; i++)
            {
                SectionInfo currentSection = model.Sections[i];
                int offset = currentSection.Offset;
                int maxOffset = offset + currentSection.ResolveTotalHeight();

                if (position <= maxOffset)
                {
                    if (position < offset)
                    {
                        position = offset;
                    }
                    return currentSection.FindRowAtLocation(position);
                }
            }

            return new RowPath(model.Sections.Count - 1, model.Sections[model.Sections.Count - 1].RowCount - 1);
        }

        /// <summary>
        /// Drops the removed column's cells and moves its spacers to _yankedSpacers, then shifts
        /// the later columns left in ascending order, so each move lands in a slot that was just
        /// emptied.
        /// </summary>
        public void OnColumnRemovedAt(GridLayerController layerController, int index, Column column, VisualModel model)
        {
            YankColumn(layerController, index, model, false);
            for (int i = index + 1; i < model.Columns.Count; i++)
            {
                ShiftColumn(i, model, false, index);
            }
        }

        /// <summary>
        /// Shifts columns from the end down to index right by one; descending order keeps each
        /// target slot empty until it is filled.
        /// </summary>
        public void OnColumnInsertedAt(int index, Column column, VisualModel model)
        {
            for (int i = model.Columns.Count - 1; i >= index; i--)
            {
                ShiftColumn(i, model, true, index);
            }
        }

        /// <summary>
        /// In every layer, live cells at or after the inserted row are collected first, then all
        /// removed, re-keyed and re-added. Collecting first leaves KeyList unchanged while it is
        /// walked. Removing all before adding any keeps row 5 moving to 6 from colliding with the
        /// cell still keyed at 6.
        /// </summary>
        public void OnRowInsertedAt(RowPath row, VisualModel model)
        {
            for (int l = 0; l < model.GridLayers.Count; l++)
            {
                List<CellModel> modelsToMove = new List<CellModel>();
                GridLayer gridLayer = model.GridLayers[l];
                for (int i = 0; i < gridLayer.KeyList.Count; i++)
                {
                    if (gridLayer.RemovedList[i])
                    {
                        continue;
                    }
                    CellPath path = gridLayer.KeyList[i];
                    if (path.Section > row.Section || (path.Section == row.Section && path.Row >= row.Row))
                    {
                        modelsToMove.Add(gridLayer.ValueList[i]);
                    }
                }
                for (int i = 0; i < modelsToMove.Count; i++)
                {
                    CellModel modelToMove = modelsToMove[i];
                    gridLayer.Remove(modelToMove.Path);
                    modelToMove.Path.Row = modelToMove.Path.Row + 1;
                }
                for (int i = 0; i < modelsToMove.Count; i++)
                {
                    CellModel modelToMove = modelsToMove[i];
                    gridLayer.Add(modelToMove.Path, modelToMove);
                }
            }
        }

        /// <summary>
        /// Cells on the removed row go through layerController.RemoveModel, and later cells move up
        /// one row in the same collect, remove-all, re-add order.
        /// </summary>
        public void OnRowRemovedAt(GridLayerController layerController, RowPath row, VisualModel model)
        {
            for (int l = 0; l < model.GridLayers.Count; l++)
            {
                List<CellModel> modelsToMove = new List<CellModel>();
                GridLayer gridLayer = model.GridLayers[l];
                List<CellPath> modelsToRemove = new List<CellPath>();
                for (int i = 0; i < gridLayer.KeyList.Count; i++)
                {
                    if (gridLayer.RemovedList[i])
                    {
                        continue;
                    }
                    CellPath path = gridLayer.KeyList[i];
                    if (path.Section > row.Section || (path.Section == row.Section && path.Row > row.Row))
                    {
                        modelsToMove.Add(gridLayer.ValueList[i]);
                    }
                    if (path.Section == row.Section && path.Row == row.Row)
                    {
                        modelsToRemove.Add(path);
                    }
                }
                for (int i = 0; i < modelsToRemove.Count; i++)
                {
                    CellPath path = modelsToRemove[i];
                    layerController.RemoveModel(path, model);
                }
                for (int i = 0; i < modelsToMove.Count; i++)
                {
                    CellModel modelToMove = modelsToMove[i];
                    gridLayer.Remove(modelToMove.Path);
                    modelToMove.Path.Row = modelToMove.Path.Row - 1;
                }
                for (int i = 0; i < modelsToMove.Count; i++)
                {
                    CellModel modelToMove = modelsToMove[i];
                    gridLayer.Add(modelToMove.Path, modelToMove);
                }
            }
        }

        /// <summary>
        /// Moves the content and header content cells of column index one slot right when up is
        /// true, otherwise one slot left, in every layer; other cell kinds keep their column. Each
        /// cell leaves the layer before its Path changes, because the layer is keyed by path.
        /// </summary>
        private void ShiftColumn(int index, VisualModel model, bool up, int startIndex)
        {
            for (int l = 0; l < model.GridLayers.Count; l++)
            {
                List<CellModel> modelsToMove = new List<CellModel>();
                GridLayer gridLayer = model.GridLayers[l];
                for (int i = 0; i < gridLayer.KeyList.Count; i++)
                {
                    if (gridLayer.RemovedList[i])
                    {
                        continue;
                    }

                    CellPath path = gridLayer.KeyList[i];
                    if (path.Column == index)
                    {
                        if (path.IsContentCell || path.IsHeaderContentCell)
                        {
                            modelsToMove.Add(gridLayer.ValueList[i]);
                        }
                    }
                }
                for (int i = 0; i < modelsToMove.Count; i++)
                {
                    CellModel modelToMove = modelsToMove[i];
                    gridLayer.Remove(modelToMove.Path);
                    if (up)
                    {
                        modelToMove.Path.Column = modelToMove.Path.Column + 1;
                    }
                    else
                    {
                        modelToMove.Path.Column = modelToMove.Path.Column - 1;
                    }
                    gridLayer.Add(modelToMove.Path, modelToMove);
                }
            }

            // Spacer lists follow the column. Moving up, a list is appended when index is the last
            // slot so index + 1 exists, and at startIndex only right spacers move. Moving down,
            // all spacers go to index - 1. Lists are walked backwards so RemoveAt skips nothing.
            var spacers = model.Spacers;

            if (up)
            {
                // if this is a new col add a spacer collection to the end of spacers
                if (index == spacers.Count - 1)
                {
                    spacers.Add(new GridColumnSpacerCollection());
                }

                for (int nThisSpacer = spacers[index].Count - 1; nThisSpacer >= 0; nThisSpacer--)
                {
                    // when starting with the yanked column
                    // only change left spacers
                    if ((index != startIndex) || spacers[index][nThisSpacer].IsRight)
                    {
                        spacers[index + 1].Add(spacers[index][nThisSpacer]);
                        spacers[index].RemoveAt(nThisSpacer);
                    }
                }
            }
            else
            {
                for (int nThisSpacer = spacers[index].Count - 1; nThisSpacer >= 0; nThisSpacer--)
                {
                    spacers[index - 1].Add(spacers[index][nThisSpacer]);
                    spacers[index].RemoveAt(nThisSpacer);
                }
            }
        }

        /// <summary>
        /// Takes column index's content and header content cells out of every layer. With tempYank
        /// they are re-keyed to column -800, the slot RestoreColumn looks for; otherwise they are
        /// removed through layerController. Either way the column's spacers go to _yankedSpacers.
        /// </summary>
        private void YankColumn(GridLayerController layerController, int index, VisualModel model, bool tempYank)
        {
            for (int l = 0; l < model.GridLayers.Count; l++)
            {
                List<CellModel> modelsToYank = new List<CellModel>();
                GridLayer gridLayer = model.GridLayers[l];
                for (int i = 0; i < gridLayer.KeyList.Count; i++)
                {
                    if (gridLayer.RemovedList[i])
                    {
                        continue;
                    }

                    CellPath path = gridLayer.KeyList[i];
                    if (path.Column == index)
                    {
                        if (path.IsContentCell || path.IsHeaderContentCell)
                        {
                            modelsToYank.Add(gridLayer.ValueList[i]);
                        }
                    }
                }

                for (int i = 0; i < modelsToYank.Count; i++)
                {
                    CellModel modelToYank = modelsToYank[i];
                    if (tempYank)
                    {
                        gridLayer.Remove(modelToYank.Path);
                        modelToYank.Path.Column = -800;
                        gridLayer.Add(modelToYank.Path, modelToYank);
                    }
                    else
                    {
                        layerController.RemoveModel(modelToYank.Path, model);
                    }
                }
            }

            var spacers = model.Spacers;
            for (int nThisSpacer = spacers[index].Count - 1; nThisSpacer >= 0; nThisSpacer--)
            {
                _yankedSpacers.Add(spacers[index][nThisSpacer]);
                spacers[index].RemoveAt(nThisSpacer);
            }
        }

        /// <summary>
        /// Moves every cell parked at column -800 to index; the caller restores the spacers.
        /// </summary>
        private void RestoreColumn(int index, VisualModel model)
        {
            for (int l = 0; l < model.GridLayers.Count; l++)
            {
                List<CellModel> modelsToRestore = new List<CellModel>();
                GridLayer gridLayer = model.GridLayers[l];
                for (int i = 0; i < gridLayer.KeyList.Count; i++)
                {
                    if (gridLayer.RemovedList[i])
                    {
                        continue;
                    }

                    CellPath path = gridLayer.KeyList[i];
                    if (path.Column == -800)
                    {
                        if (path.IsContentCell || path.IsHeaderContentCell)
                        {
                            modelsToRestore.Add(gridLayer.ValueList[i]);
                        }
                    }
                }
                for (int i = 0; i < modelsToRestore.Count; i++)
                {
                    CellModel modelToRestore = modelsToRestore[i];
                    gridLayer.Remove(modelToRestore.Path);
                    modelToRestore.Path.Column = index;
                    gridLayer.Add(modelToRestore.Path, modelToRestore);
                }
            }
        }

        /// <summary>
        /// Removes the cells of every column for good, and each column's spacers end up in
        /// _yankedSpacers.
        /// </summary>
        public void OnColumnsReset(GridLayerController layerController, VisualModel model)
        {
            for (int i = 0; i < model.Columns.Count; i++)
            {
                YankColumn(layerController, i, model, false);
            }
        }

        /// <summary>
        /// Parks the column, closes the gap, then reopens one at newIndex. For oldIndex 1 and
        /// newIndex 3 of five columns, old columns 2–4 shift to 1–3. The one now at 3 (old 4) then
        /// shifts back to 4, leaving 3 for the parked cells and spacers.
        /// </summary>
        internal void OnColumnMoved(GridLayerController layerController, VisualModel model, int oldIndex, int newIndex, long columnId)
        {
            YankColumn(layerController, oldIndex, model, true);
            for (int i = oldIndex + 1; i < model.Columns.Count; i++)
            {
                ShiftColumn(i, model, false, oldIndex);
            }
            for (int i = model.Columns.Count - 1; i >= newIndex; i--)
            {
                ShiftColumn(i, model, true, newIndex);
            }
            RestoreColumn(newIndex, model);

            var spacers = model.Spacers;

            for (int nThisSpacer = _yankedSpacers.Count - 1; nThisSpacer >= 0; nThisSpacer--)
            {
                spacers[newIndex].Add(_yankedSpacers[nThisSpacer]);
                _yankedSpacers.RemoveAt(nThisSpacer);
            }
        }

        /// <summary>
        /// Flattens a row path into one index across sections: with sections of 10 and 20 rows,
        /// (section 1, row 3) gives 13, and a null path gives 0.
        /// </summary>
        public int GetAbsoluteIndex(VisualModel model, RowPath rowPath)
        {
            if (rowPath == null)
            {
                return 0;
            }

            int index = 0;
            for (int i = 0; i < rowPath.Section; i++)
            {
                index += model.Sections[i].RowCount;
            }
            index += rowPath.Row;
            return index;
        }
    }
}
