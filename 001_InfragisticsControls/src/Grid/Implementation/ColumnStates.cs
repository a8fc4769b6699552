using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Denotes the current state of the column.
    /// </summary>
    internal enum ColumnStates
    {
        /// <summary>
        /// Denotes that the column is no longer a part of the grid.
        /// </summary>
        Detached,
        /// <summary>
        /// Denotes that the column is being shown.
        /// </summary>
        Showing,
        /// <summary>
        /// Denotes that the column is being hidden.
        /// </summary>
        Hiding,
        /// <summary>
        /// Denotes that the column is hidden.
        /// </summary>
        Hidden,
        /// <summary>
        /// Denotes that the column is being swapped with another column.
        /// </summary>
        Swapping,
        /// <summary>
        /// Denotes that the column is visible.
        /// </summary>
        Visible,
        /// <summary>
        /// Denotes that the column is being moved.
        /// </summary>
        Moving,
    }
}
