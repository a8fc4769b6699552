using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the mode of the <see cref="XamGrid.ColumnShowingAnimationMode"/> property.
    /// </summary>
    public enum ColumnShowingAnimationMode
    {
        /// <summary>
        /// Indicates that the value for the <see cref="XamGrid.ColumnShowingAnimationMode"/> should be pulled from the global <see cref="XamGrid.GlobalColumnShowingAnimationMode"/>.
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
