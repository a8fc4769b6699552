using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Option enum to choose whether a row selection animation should be used 
    /// and what type of animation should be used.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    internal enum RowSelectionAnimationMode
    {
        /// <summary>
        /// The grid will automatically detect what is the best option for use.
        /// This could mean that an animation may or may not be used at all.
        /// </summary>
        Auto,

        /// <summary>
        /// No selection animation will be used.
        /// </summary>
        None,
        
        /// <summary>
        /// The grid will use a color blend animation on the selected rows
        /// whose effect can be customized with the 
        /// <see cref="Grid.RowSelectionAnimationColor"/> and 
        /// <see cref="Grid.RowSelectionAnimationDuration"/> properties.
        /// </summary>
        ColorBlend,
    }
}
