using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the possible fixed locations of a cell.
    /// </summary>
    internal enum FixedCellPositions
    {
        /// <summary>
        /// Indicates that the cell is not fixed.
        /// </summary>
        None,
        /// <summary>
        /// Indicates that the cell is fixed on the left.
        /// </summary>
        Left,
        /// <summary>
        /// Indicates that the cell is fixed on the right.
        /// </summary>
        Right,
        /// <summary>
        /// Indicates that the cell is fixed on the top. Currently unsupported.
        /// </summary>
        Top,
        /// <summary>
        /// Indicates that the cell is fixed on the bottom. Currently unsupported.
        /// </summary>
        Bottom
    }
}
