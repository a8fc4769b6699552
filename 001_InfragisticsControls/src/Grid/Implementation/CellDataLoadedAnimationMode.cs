using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the mode of <see cref="CellDataLoadedAnimationMode"/>.
    /// </summary>
    [DontHide]
    internal enum CellDataLoadedAnimationMode
    {
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should automatically choose the desired animation mode.
        /// </summary>
        Auto,
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should perform no animation when the new cell data is loaded.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should crossfade between the old and new cell content.
        /// </summary>
        CrossFade,
    }
}
