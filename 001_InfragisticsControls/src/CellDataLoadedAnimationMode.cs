namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the mode of the <see cref="XamGrid.CellDataLoadedAnimationMode"/> property.
    /// </summary>
    public enum CellDataLoadedAnimationMode
    {
        /// <summary>
        /// Specifies that the grid should automatically choose the desired animation mode.
        /// </summary>
        Auto,
        /// <summary>
        /// Specifies that the grid should perform no animation when the new cell data is loaded.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the grid should crossfade between the old and new cell content.
        /// </summary>
        CrossFade,
    }
}
