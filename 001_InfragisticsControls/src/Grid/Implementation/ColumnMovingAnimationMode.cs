using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the animation type when columns are being moved.
    /// </summary>
    [DontHide]
    internal enum ColumnMovingAnimationMode
    {
        /// <summary>
        /// The moving animation is chosen automatically.
        /// </summary>
        Auto,
        /// <summary>
        /// No animation is performed when a column is being moved over other columns.
        /// </summary>
        None,
        /// <summary>
        /// When a column is being moved to a different location, the columns that are passed over will either slide one position to the left or right depending on the direction of the moving column.
        /// </summary>
        SlideOver,
    }
}
