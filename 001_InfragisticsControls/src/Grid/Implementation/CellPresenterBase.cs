using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Infragistics.Controls.Grid.Implementation
{
    internal abstract class CellPresenterBase : ICellPresenter
    {
        protected abstract FrameworkElement Content { get; }
        
        public CellPresenterBase(GridCellBase cell)
        {
            this.Cell = cell;
        }

        public void ModelUpdated(CellModel model)
        {
            this.ModelUpdatedOverride(model);
        }

        protected virtual void ModelUpdatedOverride(CellModel model)
        {
            this.Cell.ActionManager = model.ActionManager;

            //is it okay to update the margin?
            if(model.IsDirty("PaddingLeft")
                || model.IsDirty("PaddingTop")
                || model.IsDirty("PaddingRight")
                || model.IsDirty("PaddingBottom"))
            {
                Content.Margin = new Thickness(model.PaddingLeft, model.PaddingTop, model.PaddingRight, model.PaddingBottom);
            }

            //or do we need to update the width and height
            if (model.IsSizeDirty)
            {
                ((FrameworkElement)this.Cell).Width = model.Width;
                ((FrameworkElement)this.Cell).Height = model.Height;
            }

            //maybe we need to update the content...
            if (model.IsContentDirty)
            {
                //if we need to put in the placeholder content...
                if (model.IsPlaceholdContentNeeded && !Cell.CanRenderPlaceholderContent)
                {
                    //make the placeholder for the cell
                    this.Cell.CreatePlaceholderVisual();                    
                }
                                
                if(model.IsDirty("Background") || model.IsDirty("SelectedStatus"))
                {
                    if(model.SelectedStatus != 0.0)
                    { 
                        this.Cell.Background = GetResolvedBackgroundColor(model.Background, model.SelectedBackground, model.SelectedStatus);
                    }
                    else
                    {
                        this.Cell.Background = model.Background;
                    }
                }

                //the other stuff that can be updated
                if (model.IsDirty("Opacity"))
                    ((UIElement)this.Cell).Opacity = model.Opacity;
            }

            if (model.IsSizeDirty
                && model.IsPlaceholdContentNeeded)
            {
                this.Cell.UpdatePlaceholderSize(model);                
            }
        }

        private Brush GetResolvedBackgroundColor(Brush minBrush, Brush maxBrush, double p)
        {
            if (p == 0)
            {
                return minBrush;
            }

            if (p == 1)
            {
                return maxBrush;
            }
            
            return BrushUtil.GetInterpolation(minBrush, p, maxBrush, InterpolationMode.HSVDirect);
        }

        #region ICellPresenter
        public INativeCell NativeCell 
        {
            get 
            {
                return this.Cell;
            }
        }

        /// <summary>
        /// Gets or sets the cell that this presenter is representing.
        /// </summary>
        /// <value>
        /// The cell.
        /// </value>
        public GridCellBase Cell { get; set; }
        #endregion
    }
}
