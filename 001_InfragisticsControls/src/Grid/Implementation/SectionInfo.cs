/*
 * Describes one vertical section: a header, RowCount rows and a footer, with each row followed by
 * RowSeparatorHeight and RowSpacing. Rows share RowHeight unless RowHeights and RowOffsets supply
 * per-row values, and the header and footer are addressed through RowPath's special row indexes.
 * Row offsets are relative to the section's top, while Offset places the section within the grid.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class SectionInfo
    {
        public int Index
        {
            get;
            set;
        }
        public int RowCount
        {
            get;
            set;
        }
        public int TotalRowHeight
        {
            get;
            set;
        }
        public int RowSeparatorHeight
        {
            get;
            set;
        }
        public int HeaderHeight
        {
            get;
            set;
        }
        public int FooterHeight
        {
            get;
            set;
        }
        public int RowHeight
        {
            get;
            set;
        }
        public int RowSpacing
        {
            get;
            set;
        }
        public int Offset
        {
            get;
            set;
        }
        public List<int> RowHeights
        {
            get;
            set;
        }
        public List<int> RowOffsets
        {
            get;
            set;
        }

        /// <summary>
        /// TotalRowHeight holds row heights only, and separators and spacing are added once per
        /// row. Example: 300 + 20 header + 10 footer + (1 + 2) * 10 rows = 360.
        /// </summary>
        public int ResolveTotalHeight()
        {
            return TotalRowHeight + HeaderHeight + FooterHeight + (RowSeparatorHeight + RowSpacing) * RowCount;
        }
        public int GetHeightForRow(int row)
        {
            if (row == RowPath.SECTION_HEADER_ROW_INDEX)
            {
                return HeaderHeight;
            }

            if (row == RowPath.SECTION_FOOTER_ROW_INDEX)
            {
                return FooterHeight;
            }
            if (RowHeights == null)
            {
                return RowHeight;
            }
            return RowHeights[row];
        }
        /// <summary>
        /// Uniform rows sit at row * ResolveFullRowHeight() below the header, so RowHeight 30,
        /// spacing 2, separator 1 and header 20 put row 3 at 119. In both modes the footer starts
        /// at the total height minus FooterHeight.
        /// </summary>
        public int GetOffsetForRow(int row)
        {
            if (RowOffsets == null)
            {
                if (row == RowPath.SECTION_HEADER_ROW_INDEX)
                {
                    return 0;
                }

                if (row == RowPath.SECTION_FOOTER_ROW_INDEX)
                {
                    return ResolveTotalHeight() - FooterHeight;
                }
                return row * ResolveFullRowHeight() + HeaderHeight;
            }
            else
            {
                if (row == RowPath.SECTION_HEADER_ROW_INDEX)
                {
                    return 0;
                }

                if (row == RowPath.SECTION_FOOTER_ROW_INDEX)
                {
                    return ResolveTotalHeight() - FooterHeight;
                }
                return RowOffsets[row];
            }
        }
        public int ResolveFullRowHeight()
        {
            return RowHeight + RowSpacing + RowSeparatorHeight;
        }
        /// <summary>
        /// Reads RowHeights whenever RowOffsets is set, so both lists have to be filled together.
        /// </summary>
        public int ResolveFullHeightForRow(int rowIndex)
        {
            if (RowOffsets == null)
            {
                return RowHeight + RowSpacing + RowSeparatorHeight;
            }
            return RowHeights[rowIndex] + RowSeparatorHeight + RowSpacing;
        }

        /// <summary>
        /// Takes a grid-level y and subtracts Offset before mapping it to a row. A local y below
        /// HeaderHeight, including a negative one, yields the header row.
        /// </summary>
        public RowPath FindRowAtLocation(double y)
        {
            y -= Offset;
            if (y < HeaderHeight)
            {
                return new RowPath(Index, RowPath.SECTION_HEADER_ROW_INDEX);
            }
            else if (y > ResolveTotalHeight() - FooterHeight)
            {
                return new RowPath(Index, RowPath.SECTION_FOOTER_ROW_INDEX);
            }
            y -= HeaderHeight;

            if (RowHeights == null)
            {
                int rowHeight = ResolveFullRowHeight();
                // Truncating division picks the row: Offset 100, header 20, full row 33 and y 200
                // give (200 - 100 - 20) / 33 = 2. Any index past the end is clamped to the last
                // row.
                int rowIndex = (int)(y / rowHeight);

                if (rowIndex >= RowCount)
                {
                    rowIndex = RowCount - 1;
                }
                return new RowPath(Index, rowIndex);
            }
            else
            {
                for (var i = 0; i < RowCount; i++)
                {
                    var rowOffset = RowOffsets[i];
                    var rowHeight = ResolveFullHeightForRow(i);

                    // Both bounds are inclusive, so a y on a boundary goes to the earlier row; if
                    // no row matches, the loop ends and the method returns null.
                    if (y >= rowOffset && y <= rowOffset + rowHeight)
                    {
                        return new RowPath(Index, i);
                    }

                }

            }

            return null;
        }
    }
}
