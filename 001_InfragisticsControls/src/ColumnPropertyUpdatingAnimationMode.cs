namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the mode of <see cref="XamGrid.ColumnPropertyUpdatingAnimationMode"/>.
    /// </summary>
    public enum ColumnPropertyUpdatingAnimationMode
    {
        /// <summary>
        /// Specifies that the grid should automatically choose the desired animation mode.
        /// </summary>
        Auto,
        /// <summary>
        /// Specifies that the grid should not perform property update animations when in Auto mode.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the grid should perform only property update animations with types that are directly implementing <see cref="System.Windows.DependencyObject"/> when in Auto mode, the rest of the property updates will be executed without an animation.
        /// </summary>
        Interpolate,
        /// <summary>
        /// Specifies that the grid should perform all kinds of property update animations when in Auto mode.
        /// </summary>
        InterpolateDeep,
    }
}
