/*
 * Declares a single int-to-int conversion, DevicePixelsToPixel.
 */
namespace Infragistics
{
    internal interface IPlatformPixelConverter
    {
        int DevicePixelsToPixel(int pixels);
    }
}
