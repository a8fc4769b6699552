/*
 * Identifies a grid row by section, row within the section and fixed position. Negative sentinel
 * values mark the header row and the section header and footer rows. The hash code is cached and
 * recomputed by every setter, so paths work as dictionary keys; equality compares all three parts.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class RowPath
    {
        /// <summary>
        /// The header row uses -100 for both section and row; IsHeaderCell requires both.
        /// </summary>
        public const int HEADER_SECTION_INDEX = -100;
        public const int HEADER_ROW_INDEX = -100;
        public int Section
        { get { return _section; } set { _section = value; CalculateHashCode(); } }

        public int Row
        { get { return _row; } set { _row = value; CalculateHashCode(); } }

        public FixedCellPositions FixedPosition
        { get { return _fixedPosition; } set { _fixedPosition = value; CalculateHashCode(); } }

        public const int SECTION_HEADER_ROW_INDEX = -200;
        public const int SECTION_FOOTER_ROW_INDEX = -201;

        public RowPath(int section, int row)
        {
            // Going through the property recomputes the hash before the fields are set; the final
            // CalculateHashCode call brings it up to date.
            FixedPosition = FixedCellPositions.None;
            _section = section;
            _row = row;

            CalculateHashCode();
        }

        private int _hashCode = -1;
        private int _section;
        private int _row;
        private FixedCellPositions _fixedPosition;

        protected virtual void CalculateHashCode()
        {
            // The hash ignores fixed position, so paths differing only in that collide but still
            // compare unequal; section 2, row 5 hashes to 2000005.
            _hashCode = (_section * 1000000) + _row;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }

        public override bool Equals(object obj)
        {
            // Expects another RowPath; an argument of any other type makes the cast throw.
            RowPath path = (RowPath)obj;

            if (_fixedPosition != path._fixedPosition)
            {
                return false;
            }
            if (_section != path._section)
            {
                return false;
            }
            if (_row != path._row)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return "F" + _fixedPosition + "." + _section + "." + _row;
        }

        public bool IsHeaderCell
        {
            get { return _row == HEADER_ROW_INDEX && _section == HEADER_SECTION_INDEX; }
        }

        public bool IsSectionBoundingCell
        {
            get { return _row == SECTION_HEADER_ROW_INDEX || _row == SECTION_FOOTER_ROW_INDEX; }
        }

        public bool IsSectionHeaderCell
        {
            get { return _row == SECTION_HEADER_ROW_INDEX; }
        }

        public bool IsSectionFooterCell
        {
            get { return _row == SECTION_FOOTER_ROW_INDEX; }
        }

        public virtual object Clone()
        {
            // The copy carries section, row and fixed position, so it is equal to the original and
            // has the same hash.
            return new RowPath(Section, Row)
            {
                FixedPosition = this.FixedPosition,
            };
        }
    }
}
