using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies how the content of the cell is positioned along the specified dimension.
    /// </summary>
    [DontHide]
    public enum CellContentHorizontalAlignment
    {
        /// <summary>
        /// Specifies that the content should be aligned to the left.
        /// </summary>
        Left,
        /// <summary>
        /// Specifies that the content should be aligned in the center.
        /// </summary>
        Center,
        /// <summary>
        /// Specifies that the content should be aligned to the right.
        /// </summary>
        Right,
        /// <summary>
        /// Specifies that the content should be stretched horizontally based on the width of the cell.
        /// </summary>
        Stretch,
        /// <summary>
        /// Specifies that default value based on the context should be used.
        /// </summary>
        Auto,
    }
}
