using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies how the content of the cell is positioned along the specified dimension.
    /// </summary>
    [DontHide]
    public enum CellContentVerticalAlignment
    {
        /// <summary>
        /// Specifies that the content should be aligned to the top.
        /// </summary>
        Top,
        /// <summary>
        /// Specifies that the content should be aligned to the center.
        /// </summary>
        Center,
        /// <summary>
        /// Specifies that the content should be aligned to the bottom.
        /// </summary>
        Bottom,
        /// <summary>
        /// Specifies that the content should be stretched vertically based on the height of the cell.
        /// </summary>
        Stretch,
        /// <summary>
        /// Specifies that default value based on the context should be used.
        /// </summary>
        Auto,
    }
}
