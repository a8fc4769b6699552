namespace Infragistics
{
    /// <summary>
    /// The pixel converter for UWP, where the grid's pixels are the platform's view pixels.
    /// </summary>
    internal class DefaultPlatformPixelConverter : IPlatformPixelConverter
    {
        public int DevicePixelsToPixel(int pixels)
        {
            return pixels;
        }
    }
}
