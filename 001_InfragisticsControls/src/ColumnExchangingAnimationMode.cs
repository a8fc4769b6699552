namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the animation type when columns are swapping places.
    /// </summary>
    public enum ColumnExchangingAnimationMode
    {
        /// <summary>
        /// The exchange animation is chosen automatically based on the vertical or horizontal direction of movement.
        /// </summary>
        Auto,
        /// <summary>
        /// No animation is performed when the columns are moving.
        /// </summary>
        None,
        /// <summary>
        /// The columns will swap places moving to the left.
        /// </summary>
        SlideToLeft,
        /// <summary>
        /// The columns will swap places moving to the right.
        /// </summary>
        SlideToRight,
        /// <summary>
        /// The columns will swap places moving up.
        /// </summary>
        SlideToTop,
        /// <summary>
        /// The columns will swap places moving down.
        /// </summary>
        SlideToBottom,
        /// <summary>
        /// Both columns will fade out and back depending on their new locations.
        /// </summary>
        CrossFade,
        /// <summary>
        /// The columns will swap places moving to the left with their opacity fading out and back depending on their new location.
        /// </summary>
        SlideToLeftAndCrossFade,
        /// <summary>
        /// The columns will swap places moving to the right with their opacity fading out and back depending on their new location.
        /// </summary>
        SlideToRightAndCrossFade,
        /// <summary>
        /// The columns will swap places moving up with their opacity fading out and back depending on their new location.
        /// </summary>
        SlideToTopAndCrossFade,
        /// <summary>
        /// The columns will swap places moving down with their opacity fading out and back depending on their new location.
        /// </summary>
        SlideToBottomAndCrossFade,
    }
}
