/*
 * Renders a date-time cell model into a DateTimeCell's text block. When any value or format input
 * changes, it formats either the DateTimeOffset or the DateTime value into the model's RenderValue
 * and shows that text. It then lets ContentCellModelHelper apply opacity, alignment, colour and
 * font.
 */
using Windows.UI.Xaml;

using Infragistics.Controls.Grid;


using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

using Windows.UI;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class DateTimeCellPresenter : CellPresenterBase
    {
        public DateTimeCellPresenter(DateTimeCell cell)
            : base(cell)
        {
        }

        public DateTimeCell DateTimeCell
        {
            get
            {
                return (DateTimeCell)Cell;
            }
        }

        protected override FrameworkElement Content
        {
            get { return this.DateTimeCell.TextBlock; }
        }

        protected override void ModelUpdatedOverride(CellModel model)
        {
            base.ModelUpdatedOverride(model);
            // Throws InvalidCastException when the model is not a DateTimeCellModel.
            DateTimeCellModel dateTimeModel = (DateTimeCellModel)model;

            if (model.IsContentDirty)
            {
                if (model.IsDirty("DateTimeFormat") || model.IsDirty("DateTimeValue") || model.IsDirty("DateTimeOffsetValue") || model.IsDirty("IsOffsetValue"))
                {                 
                    // RenderValue must be written here before the next line copies it into the
                    // text block.
                    this.UpdateRenderValue(dateTimeModel);
                    this.DateTimeCell.TextBlock.Text = model.RenderValue;
                }

                ContentCellModelHelper.PropertyMapper(dateTimeModel, this.DateTimeCell.TextBlock, this.Cell);
            }
        }

        private void UpdateRenderValue(DateTimeCellModel dateTimeModel)
        {
            // IsOffsetValue picks which of the two stored values is formatted, and the other one
            // is ignored.
            if (dateTimeModel.IsOffsetValue)
            {
                dateTimeModel.RenderValue = dateTimeModel.FormatOffset(dateTimeModel.DateTimeOffsetValue);
            }
            else
            {
                dateTimeModel.RenderValue = dateTimeModel.Format(dateTimeModel.DateTimeValue);
            }
        }

    }
}
