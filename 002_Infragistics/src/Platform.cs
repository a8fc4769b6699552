/*
 * Estimates text extents for layout by setting up a new TextBlock with the requested font and
 * reading its actual size. GetStringBounds rotates that box by an angle to get the width and
 * height the text occupies. GetBestFitStringSize adds up per-character widths to find how many
 * leading characters fit within a given width.
 */
using System;
using Windows.Foundation;
using Windows.UI.Text;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
    public static class Platform
    {



        public static Size GetStringBounds(
            string text,
            double angle,
            FontFamily fontFamily,
            double fontSize,
            FontStretch fontStretch,
            FontStyle fontStyle,
            FontWeight fontWeight)
        {
            Size size = Platform.GetStringSizePixels(
                text,
                fontFamily
                , fontSize,
                fontStretch,
                fontStyle,
                fontWeight);

            double angleRadians = MathUtil.Radians(angle);
            // This projects the rotated box onto the axes: a 100 by 20 box turned 90 degrees gives
            // width 20 and height 100. Each side's projection counts whole, whatever its sign, so
            // a turn of 135 degrees gives the same bounds as one of 45.
            double cos = Math.Abs(Math.Cos(angleRadians));
            double sin = Math.Abs(Math.Sin(angleRadians));
            double realWidth = size.Width * cos + size.Height * sin;
            double realHeight = size.Width * sin + size.Height * cos;

            return new Size((double)realWidth, (double)realHeight);
        }

        public static Size GetStringSizePixels(
            string text,
            FontFamily fontFamily,
            double fontSize,
            FontStretch fontStretch,
            FontStyle fontStyle,
            FontWeight fontWeight)
        {
            TextBlock textElement = new TextBlock();
            textElement.Text = text;
            textElement.FontFamily = fontFamily;
            textElement.FontSize = fontSize;
            textElement.FontStretch = fontStretch;
            textElement.FontStyle = fontStyle;
            textElement.FontWeight = fontWeight;

            return new Size(textElement.ActualWidth, textElement.ActualHeight);
        }

        public static int GetBestFitStringSize(
            string text,
            double width,
            FontFamily fontFamily,
            double fontSize,
            FontStretch fontStretch,
            FontStyle fontStyle,
            FontWeight fontWeight)
        {
            var length = 0;
            double totalWidth = 0;
            // Each character is measured on its own and the widths are summed, so the count is the
            // number of leading characters that fit: widths 5, 5, 5 against a width of 12 return
            // 2, and an empty string returns 0.
            foreach (char c in text.ToCharArray())
            {
                totalWidth += Platform.GetStringSizePixels(
                    "" + c
                    , fontFamily
                    , fontSize,
                    fontStretch,
                    fontStyle,
                    fontWeight).Width;
                if (totalWidth > width)
                {
                    return length;
                }
                length++;
            }
            return length;

        }

    } // End of Class
} // End of Namespace
