using System;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class CellPath : RowPath
    {
        /// <summary>
        /// Column index of the row separator.
        /// </summary>
        public const int ROW_SEPARATOR_COLUMN_INDEX = -300;

        /// <summary>
        /// During row virtualization, cells from the pools get assigned as part of a ColumnHeaderRowModel, but don't have column info yet.
        /// This is the temp column index for such cells.
        /// Other parts of code don't execute while column info is missing (measure, virtualization and remeasure) so no ill effects.
        /// </summary>
        public const int TEMP_YANKED_COLUMN_INDEX = -800;

        public int Column
        {
            get { return _column; }
            set
            {
                _column = value;
                CalculateHashCode();
            }
        }

        private int _column;
        private int _cellHashCode = -1;

        protected override void CalculateHashCode()
        {
            base.CalculateHashCode();
            this._cellHashCode = Column * 100000000 + base.GetHashCode();
        }

        public CellPath(FixedCellPositions position, int column, int section, int row)
            : this(column, section, row)
        {
            this.FixedPosition = position;
            this.CalculateHashCode();
        }

        public CellPath(int column, int section, int row)
            : base(section, row)
        {
            _column = column;
            CalculateHashCode();
        }

        public override int GetHashCode()
        {
            return _cellHashCode;
        }
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj))
                return false;
            CellPath other = (CellPath)obj;
            if (obj == null)
                return false;
            if (_column != other._column)
                return false;

            return true;
        }
        public override string ToString()
        {
            return _column + "." + base.ToString();
        }

        public override object Clone()
        {
            return new CellPath(this.FixedPosition, _column, Section, Row);
        }

        /// <summary>
        /// Determines if the path is referencing an Cell that represents a RowSeparator.
        /// </summary>
        public bool IsRowSeparator
        {
            get { return _column == ROW_SEPARATOR_COLUMN_INDEX; }
        }

        /// <summary>
        /// Determines if the path represents a Data Cell or a Column Header Cell.
        /// </summary>
        public bool IsContentCell
        {
            get { return (_column >= 0 || _column == TEMP_YANKED_COLUMN_INDEX)  && Row >= 0; }
        }
        /// <summary>
        /// Determines if the path represents a Column Header Cell.
        /// </summary>
        public bool IsHeaderContentCell
        {
            get
            {
                return this.IsHeaderCell && !this.IsRowSeparator;
            }
        }

    }
}
