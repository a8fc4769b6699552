using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the mode of <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.ColumnShowingAnimationMode"/>.
    /// </summary>
    [DontHide]
    internal enum ColumnShowingAnimationMode
    {
        /// <summary>
        /// Indicates that the value for the animation mode should be pulled from the global setting in <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.GlobalColumnShowingAnimationMode"/>.
        /// </summary>
        Auto,
        /// <summary>
        /// Indicates that no animations will be shown when columns are being shown.
        /// </summary>
        None,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the left.
        /// </summary>
        SlideFromLeft,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the right.
        /// </summary>
        SlideFromRight,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the top.
        /// </summary>
        SlideFromTop,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the bottom.
        /// </summary>
        SlideFromBottom,
        /// <summary>
        /// Indicates that the animation to use will be fading in.
        /// </summary>
        FadeIn,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the left and fading in.
        /// </summary>
        SlideFromLeftAndFadeIn,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the right and fading in.
        /// </summary>
        SlideFromRightAndFadeIn,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the top and fading in.
        /// </summary>
        SlideFromTopAndFadeIn,
        /// <summary>
        /// Indicates that the animation to use will be sliding from the bottom and fading in.
        /// </summary>
        SlideFromBottomAndFadeIn,
    }
}
