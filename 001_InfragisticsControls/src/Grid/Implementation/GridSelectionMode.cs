using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the mode of selection of the grid.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    internal enum GridSelectionMode
    {
        /// <summary>
        /// The grid will not allow selection.
        /// </summary>
        None,
        /// <summary>
        /// The grid will allow only single row selection.
        /// </summary>
        SingleRow,
        /// <summary>
        /// The grid will allow multi-row selection.
        /// </summary>
        MultipleRow,
    }
}
