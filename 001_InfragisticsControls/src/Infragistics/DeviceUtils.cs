using System;

namespace Infragistics
{
    /// <summary>
    /// Converts the grid's sizes to pixel units. UWP lays out in view pixels, so a size only needs
    /// rounding to whole pixels.
    /// </summary>
    internal static class DeviceUtils
    {
        public static double ToPixelUnits(double value)
        {
            return Math.Round(value);
        }
    }
}
