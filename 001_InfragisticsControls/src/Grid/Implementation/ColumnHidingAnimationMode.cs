using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the mode of <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.ColumnHidingAnimationMode"/>.
    /// </summary>
    [DontHide]
    internal enum ColumnHidingAnimationMode
    {
        /// <summary>
        /// Indicates that the value for the animation mode should be pulled from the global value set in <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.GlobalColumnHidingAnimationMode"/>.
        /// </summary>
        Auto,
        /// <summary>
        /// Indicates that no animations will be shown when columns are being hidden.
        /// </summary>
        None,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the left.
        /// </summary>
        SlideToLeft,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the right.
        /// </summary>
        SlideToRight,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the top.
        /// </summary>
        SlideToTop,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the bottom.
        /// </summary>
        SlideToBottom,
        /// <summary>
        /// Indicates that the animation to use will be fading out.
        /// </summary>
        FadeOut,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the left and fading out.
        /// </summary>
        SlideToLeftAndFadeOut,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the right and fading out.
        /// </summary>
        SlideToRightAndFadeOut,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the top and fading out.
        /// </summary>
        SlideToTopAndFadeOut,
        /// <summary>
        /// Indicates that the animation to use will be sliding to the bottom and fading out.
        /// </summary>
        SlideToBottomAndFadeOut,
    }
}
