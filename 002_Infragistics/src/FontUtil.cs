/*
 * Builds and blends font descriptions held in FontInfo, whose members are nullable so that unset
 * values can be told apart. Fonts are read from a TextBlock, either a given one or a fresh one for
 * the platform default. They can also be copied with a new size or built from a family name on top
 * of the default. InterpolateFont blends two fonts for an animation step: discrete properties
 * switch at the midpoint, while the size is interpolated linearly.
 */
using System.ComponentModel;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;

#region Namespaces

#endregion // Namespaces

namespace Infragistics
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class FontUtil
    {
		#region Methods

        /// <summary>
        /// Only TextBlock elements are read; for any other element, the result keeps the
        /// constructor defaults of NaN size and line height and nulls elsewhere.
        /// </summary>
        public static FontInfo GetFontInfo(FrameworkElement fe, object fontDescriptor)
        {
            FontInfo info = new FontInfo();

            if (fe is TextBlock)
            {
                TextBlock tb = fe as TextBlock;

                info.FontFamily = tb.FontFamily;
                info.FontSize = tb.FontSize;
                info.FontStyle = tb.FontStyle;
                info.FontStretch = tb.FontStretch;
                info.LineHeight = tb.LineHeight;
                info.FontWeight = tb.FontWeight;
            }

            return info;
        }

        public static FontInfo GetDefaultFont()
        {
            // A new TextBlock carries the platform's default font settings, which are read back as
            // the default font.
            TextBlock tb = new TextBlock();
            tb.Text = "text";
            return GetFontInfo(tb, null);
        }

        public static FontInfo GetFontWithNewFontSize(FontInfo font, double size)
        {
            // Works on a copy, so the caller's font is left unchanged.
            FontInfo copy = font.CopyFontInfo();
            copy.FontSize = size;
            return copy;
        }
        public static FontInfo ToFontInfo(string value)
        {
            FontInfo font = FontUtil.GetDefaultFont();
            font.FontFamily = new FontFamily(value);
            return font;
        }

        public static double GetFontSize(FontInfo fontInfo)
        {
            // An unset size reads as 0, while the NaN size set by the FontInfo constructor counts
            // as a value and is returned as NaN.
            if (fontInfo.FontSize.HasValue)
                return fontInfo.FontSize.Value;
            return 0.0;
        }
        public static void InterpolateFont(FontInfo actualFont, double p, FontInfo fromFont, FontInfo toFont)
        {
            // A missing endpoint takes the other one's values, so a single font is applied as is;
            // when both are missing, nothing changes.
            if (fromFont == null)
                fromFont = toFont;
            if (toFont == null)
                toFont = fromFont;
            if (fromFont == null && toFont == null)
                return;

            // Non-numeric properties cannot be blended, so they switch to the target font once p
            // passes 0.5.
            if (p > 0.5)
            {
                actualFont.FontFamily = toFont.FontFamily;
                actualFont.FontStretch = toFont.FontStretch;
                actualFont.FontStyle = toFont.FontStyle;
                actualFont.FontVariant = toFont.FontVariant;
                actualFont.FontWeight = toFont.FontWeight;
                actualFont.LineHeight = toFont.LineHeight;
                actualFont.FontSize = toFont.FontSize;
            }
            else
            {
                actualFont.FontFamily = fromFont.FontFamily;
                actualFont.FontStretch = fromFont.FontStretch;
                actualFont.FontStyle = fromFont.FontStyle;
                actualFont.FontVariant = fromFont.FontVariant;
                actualFont.FontWeight = fromFont.FontWeight;
                actualFont.LineHeight = fromFont.LineHeight;
                actualFont.FontSize = fromFont.FontSize;
            }

           
            // Size is blended only when both ends have one: from 10 to 20 at p 0.25 gives 12.5.
            if (fromFont.FontSize.HasValue)
            {
                if (toFont.FontSize.HasValue)
                {
                    actualFont.FontSize = fromFont.FontSize.Value + (toFont.FontSize.Value - fromFont.FontSize.Value) * p;
                }
            }
        }
		#endregion // Methods
    } // End of Class


    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FontInfo
    {
        public FontInfo()
        {
            // Size and line height start as NaN rather than null, so a fresh FontInfo reports
            // having both.
            this.FontSize = double.NaN;
            this.LineHeight = double.NaN;
        }


        public FontStyle? FontStyle { get; set; }
        public FontVariants? FontVariant { get; set; }
        public FontWeight? FontWeight { get; set; }
        public double? FontSize { get; set; }
        public double? LineHeight { get; set; }
        public FontFamily FontFamily { get; set; }
        public FontStretch? FontStretch { get; set; }
        public string FontString { get; set; }

        public FontInfo CopyFontInfo()
        {
            // The copy is shallow: the FontFamily object is shared with the source.
            return new FontInfo() { FontStyle = this.FontStyle, FontVariant = this.FontVariant, FontWeight = this.FontWeight, FontSize = this.FontSize, LineHeight = this.LineHeight, FontFamily = this.FontFamily, FontStretch = this.FontStretch, FontString = this.FontString };
        }
    } // End of Class
} // End of Namespace
