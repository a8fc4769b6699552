/*
 * Copies a cell model's dirty opacity, alignment, colour and font settings onto a cell's
 * TextBlock. When the model needs a placeholder, it also mirrors opacity, alignment and colour
 * onto the cell's placeholder. The text, numeric and date-time presenters call PropertyMapper
 * after they set the text. The placeholder calls are virtual, so the cell's own class decides what
 * they do. Nothing happens unless the model's content is dirty.
 */
using System;
using System.Linq;
using Infragistics.Controls.Grid;




using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI;

using Infragistics;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class ContentCellModelHelper
    {
        /// <summary>
        /// Each group of properties is applied only when its name is dirty, so an unchanged model
        /// costs almost nothing. The model is read at once and must not be null.
        /// </summary>
        public static void PropertyMapper(CellModel model, TextBlock textBlock, GridCellBase cell)
        {
            if (model.IsContentDirty)
            {
                if (model.IsDirty("ContentOpacity") || model.IsDirty("VirtualizationPercentage"))
                {

                    // The clamped percentage splits the content opacity between text and
                    // placeholder. With ContentOpacity 1 and VirtualizationPercentage 0.3, the
                    // text gets 0.7 and the placeholder 0.3. A percentage of 1.5 clamps to 1 and
                    // hides the text.
                    double virtualizationPercentage = Math.Min(1, Math.Max(0, model.VirtualizationPercentage));
                    textBlock.Opacity = model.ContentOpacity * (1 - virtualizationPercentage);
                    // the Animation should affect the placeholder not the actual text
                    if (model.IsPlaceholdContentNeeded)
                    {
                        cell.UpdatePlaceholderVisualOpacity(model.ContentOpacity * virtualizationPercentage);
                    }
                }

                if (model.IsDirty("HorizontalAlignment"))
                {
                    textBlock.HorizontalAlignment = (Windows.UI.Xaml.HorizontalAlignment)model.HorizontalAlignment;

                    if (model.IsPlaceholdContentNeeded)
                    {
                        // Both alignments are passed, although only the horizontal one changed,
                        // because the placeholder takes them as a pair. The vertical branch below
                        // does the same.
                        cell.UpdatePlaceholderAlignment(model.HorizontalAlignment, model.VerticalAlignment);
                    }
                }

                if (model.IsDirty("VerticalAlignment"))
                {
                    textBlock.VerticalAlignment = (Windows.UI.Xaml.VerticalAlignment)model.VerticalAlignment;
                    if (model.IsPlaceholdContentNeeded)
                    {
                        cell.UpdatePlaceholderAlignment(model.HorizontalAlignment, model.VerticalAlignment);
                    }
                }

                // The same brush becomes the placeholder's fill on a TextCell. GridCellBase's own
                // version does nothing.
                if (model.IsDirty("TextColor"))
                {
                    textBlock.Foreground = model.TextColor;
                    if (model.IsPlaceholdContentNeeded)
                    {
                        cell.UpdatePlaceholderColor(model.TextColor);
                    }
                }

                // A null FontInfo clears all six font properties. Otherwise each property is set
                // from its own value, or cleared when that value is missing, so the inherited or
                // default value shows again.
                if (model.IsDirty("FontInfo"))
                {
                    if (model.FontInfo != null && model.FontInfo.FontFamily != null)
                    {
                        textBlock.FontFamily = model.FontInfo.FontFamily;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.FontFamilyProperty);
                    }

                    // A NaN size counts as unset and is cleared, like a missing one.
                    if (model.FontInfo != null && model.FontInfo.FontSize.HasValue && !Double.IsNaN(model.FontInfo.FontSize.Value))
                    {
                        textBlock.FontSize = model.FontInfo.FontSize.Value;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.FontSizeProperty);
                    }

                    if (model.FontInfo != null && model.FontInfo.FontStretch.HasValue)
                    {
                        textBlock.FontStretch = model.FontInfo.FontStretch.Value;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.FontStretchProperty);
                    }

                    if (model.FontInfo != null && model.FontInfo.FontStyle.HasValue)
                    {
                        textBlock.FontStyle = model.FontInfo.FontStyle.Value;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.FontStyleProperty);
                    }

                    if (model.FontInfo != null && model.FontInfo.FontWeight.HasValue)
                    {
                        textBlock.FontWeight = model.FontInfo.FontWeight.Value;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.FontWeightProperty);
                    }

                    // LineHeight follows the FontSize rule: a missing or NaN value clears it.
                    if (model.FontInfo != null && model.FontInfo.LineHeight.HasValue && !Double.IsNaN(model.FontInfo.LineHeight.Value))
                    {
                        textBlock.LineHeight = model.FontInfo.LineHeight.Value;
                    }
                    else
                    {
                        textBlock.ClearValue(TextBlock.LineHeightProperty);
                    }
                }
            }
        }
    }
}
