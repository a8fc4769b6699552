using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the mode of the <see cref="XamGrid.RowSelectionAnimationMode"/> property.
    /// </summary>
    public enum RowSelectionAnimationMode
    {
        /// <summary>
        /// Specifies that the grid should automatically choose the desired animation mode.
        /// </summary>
        Auto,
        /// <summary>
        /// Specifies that the grid should perform no animation when a row is selected.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the grid should color blend rows when a row is selected or unselected.
        /// </summary>
        ColorBlend,
    }
}
