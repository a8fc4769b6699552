using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Defines the available options for image stretching. If both height and width are set in 
    /// UIElements, which implements IImageContent, Fill ignores the aspect ratio and distorts the image if 
    /// the object does not fill the available destination area. Uniform keeps the aspect ratio. If a value 
    /// is not set, the image’s native dimensions are used. If only width is set, the image is constrained 
    /// to that width. If aspect ratio is kept, the image’s height will be changed accordingly.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    internal enum ImageStretchOptions
    {
        /// <summary>
        /// Maintains the aspect ratio of the original image.
        /// </summary>
        Uniform,
        /// <summary>
        /// The image is distorted to fill the destination dimensions
        /// and does not maintain the original aspect ratio.
        /// </summary>
        Fill,
        /// <summary>
        /// The image adopts its default dimensions,
        /// which are the image's native height and width.
        /// </summary>
        None,
    }
}
