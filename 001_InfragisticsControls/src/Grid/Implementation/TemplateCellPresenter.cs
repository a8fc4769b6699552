/*
 * Updates a template cell from its model. On every update it asks the model's template column to
 * create or update the content for the native cell. It then cross-fades that content against the
 * placeholder when the opacity inputs change. Alignment, colour and font are not applied here.
 */
using System;
using System.Linq;

using Windows.UI.Xaml;



using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class TemplateCellPresenter : CellPresenterBase
    {
        private Grid _grid;
        public TemplateCellPresenter(TemplateCell cell, Grid grid)
            : base(cell)
        {
            this._grid = grid;
        }

        public TemplateCell TemplateCell
        {
            get
            {
                return (TemplateCell)this.Cell;
            }
        }

        protected override FrameworkElement Content
        {
            get { return this.TemplateCell.Content; }
        }

        protected override void ModelUpdatedOverride(CellModel model)
        {
            // The column call below runs on every update, dirty or not. The column is found by the
            // model's column index in the grid's ActualColumns and must be a TemplateColumn, or
            // the cast throws.
            base.ModelUpdatedOverride(model);

            ((TemplateColumn)this._grid.ActualColumns[model.Path.Column]).PrepareCreateOrUpdateCall((TemplateCellModel)model, this.NativeCell);
            if (model.IsContentDirty)
            {
                if (model.IsDirty("ContentOpacity") || model.IsDirty("VirtualizationPercentage"))
                {
                    double virtualizationPercentage = Math.Min(1, Math.Max(0, model.VirtualizationPercentage));
                    this.TemplateCell.Content.Opacity = model.ContentOpacity * (1 - virtualizationPercentage);
                    // the Animation should affect the placeholder not the actual Text
                    if (model.IsPlaceholdContentNeeded)
                    {
                        this.TemplateCell.UpdatePlaceholderVisualOpacity(model.ContentOpacity * virtualizationPercentage);
                    }
                }
            }
        }
    }
}
