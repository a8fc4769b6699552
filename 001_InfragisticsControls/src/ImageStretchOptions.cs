namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies how an image fills the destination rectangle.
    /// </summary>
    public enum ImageStretchOptions
    {
        /// <summary>
        /// Enlarges or reduces the image so that it fills the destination rectangle while maintaining the height-to-width ratio.
        /// </summary>
        Uniform,
        /// <summary>
        /// Enlarges or reduces the image so that it fills the destination rectangle.
        /// </summary>
        Fill,
        /// <summary>
        /// Preserves the original size of an image.
        /// </summary>
        None
    }
}
