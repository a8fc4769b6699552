/*
 * Turns a text cell model's value into display text for a TextCell, then lets
 * ContentCellModelHelper apply the shared opacity, alignment, colour and font. The text is rebuilt
 * only when the text value, the original value or the format string is dirty.
 */
using System;
using Windows.UI.Xaml;

using Infragistics.Controls.Grid;


using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

using Windows.UI;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TextCellPresenter : CellPresenterBase
    {
        public TextCellPresenter(TextCell cell)
            : base(cell)
        {
        }

        public TextCell TextCell
        {
            get
            {
                return (TextCell)Cell;
            }
        }

        protected override FrameworkElement Content
        {
            get { return this.TextCell.TextBlock; }
        }

        protected override void ModelUpdatedOverride(CellModel model)
        {
            base.ModelUpdatedOverride(model);
            // Throws InvalidCastException for any model that is not a TextCellModel.
            TextCellModel textModel = (TextCellModel)model;

            if (model.IsContentDirty)
            {
                if (model.IsDirty("TextValue") || model.IsDirty("OriginalValue") || model.IsDirty("FormatString"))
                {
                    // With a format string, TextValue takes priority over OriginalValue as the
                    // argument. Format {0:N2} with no TextValue and original 3.14159 gives 3.14 in
                    // the current culture. A malformed format makes String.Format throw.
                    if (textModel.FormatString != null)
                    {
                        object value = textModel.OriginalValue;
                        if (textModel.TextValue != null)
                        {
                            value = textModel.TextValue;
                        }
                        textModel.RenderValue = String.Format(textModel.FormatString, value);
                    }
                    else
                    {
                        // Without a format, TextValue is shown as is, then OriginalValue's
                        // ToString, and an empty string when both are null.
                        if (textModel.TextValue == null)
                        {
                            if (textModel.OriginalValue == null)
                            {
                                textModel.RenderValue = "";
                            }
                            else
                            {
                                textModel.RenderValue = textModel.OriginalValue.ToString();
                            }
                        }
                        else
                        {
                            textModel.RenderValue = textModel.TextValue;
                        }
                    }

                    this.TextCell.TextBlock.Text = textModel.RenderValue;
                }

                ContentCellModelHelper.PropertyMapper(textModel, this.TextCell.TextBlock, this.Cell);
            }
        }
    }
}
