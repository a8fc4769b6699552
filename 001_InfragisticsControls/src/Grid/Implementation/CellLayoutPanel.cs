using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Composition;
using Windows.UI.Xaml.Hosting;
using Windows.ApplicationModel;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class CellLayoutPanel : Panel, ICellRenderingEngine
    {
        // INSTANCE VARIABLES *********************************************************************

        /// <summary>
        /// This variable is a persistent indicator whether the initial refresh has finished.
        /// </summary>
        private bool _hasFirstRun;

        /// <summary>
        /// This variable indicates whether a refresh has been scheduled but not run yet.
        /// </summary>
        private bool _refreshPending;

        /// <summary>
        /// Visibility state flag for <see cref="InvalidateVisibility(Action)"/>.
        /// </summary>
        private bool _visibilityIsInvalid;

        /// <summary>
        /// Action delegate for <see cref="InvalidateVisibility(Action)"/>.
        /// </summary>
        Action _validateVisibility;

        public CellLayoutPanel(PresenterManager presenterManager)
        {
            this.PresenterManager = presenterManager;
            this.SizeChanged += CellLayoutPanel_SizeChanged;
        }

        // PRIVATE METHODS ############################################################################

        /// <summary>
        /// Event handler for the SizeChanged event from the underlying CellLayoutPanel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellLayoutPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Refresh with new width/height.
            // Explicitly Invalidate size since measure may not trigger if desired size doesn't change...
            // ie. if the desired size is 100 width but the actual size is larger (because expanded grid)
            //     then measure will not trigger for the next resize events to size greater than 100 width.
            Refresh(this.Model, true);
            InvalidateMeasure();
        }

        #region ICellRenderingEngine
        /// <summary>
        /// Refreshes the cell layout panel.
        /// </summary>
        public void ViewportChanged()
        {
            ScheduleRefresh(true);
            InvalidateArrange();
        }
        #endregion

        #region Panel

        protected override Size MeasureOverride(Size availableSize)
        {
            DoRefresh();
            MeasureChildren();
            return new Size(this.Model.AbsoluteWidth, this.Model.AbsoluteHeight);
        }

        private void MeasureChildren()
        {
            if (_refreshPending)
            {
                DoRefresh();
            }

            this.Width = Model.AbsoluteWidth;
            this.Height = Model.AbsoluteHeight;

            List<GridLayer> layers = this.Model.GridLayers;
            GridLayer layer;
            for (int i = 0; i < layers.Count; i++)
            {
                layer = layers[i];

                for (int k = 0; k < layer.ValueList.Count; k++)
                {
                    if (!layer.RemovedList[k])
                    {
                        CellModel model = layer.ValueList[k];
                        UIElement child = (UIElement)this.PresenterManager.GetCellPresenter(model).NativeCell;

                        if (child != null)
                        {
                            child.Measure(new Size(model.Width, model.Height));
                        }
                    }
                }
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            DoRefresh();
            ArrangeChildren();
            return new Size(finalSize.Width, finalSize.Height);
        }

        private void ArrangeChildren()
        {
            List<GridLayer> layers = this.Model.GridLayers;
            GridLayer layer;
            for (int i = 0; i < layers.Count; i++)
            {
                layer = layers[i];

                for (int k = 0; k < layer.ValueList.Count; k++)
                {
                    if (!layer.RemovedList[k])
                    {
                        CellModel model = layer.ValueList[k];
                        UIElement child = (UIElement)this.PresenterManager.GetCellPresenter(model).NativeCell;

                        if (child != null)
                        {
                            child.Arrange(new Rect(model.X, model.Y, model.Width, model.Height));
                            model.IsPositionDirty = false;
                            model.IsSizeDirty = false;
                        }
                    }
                }
            }
        }

        private VisualModel Model { get; set; }
        #endregion

        #region ICellRenderingEngine
        /// <summary>
        /// Refreshes the cell layout panel.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="immediate">if set to <c>true</c> forces an immediate refresh, otherwise refresh will occur on the next rendering cycle.</param>
        public void Refresh(VisualModel model, bool immediate)
        {
            Model = model;
            ScheduleRefresh(immediate);
        }

        /// <summary>
        /// Schedules the refresh.
        /// </summary>
        /// <param name="immediate">if set to <c>true</c> [immediate].</param>
        public void ScheduleRefresh(bool immediate)
        {
            if (immediate)
            {
                _refreshPending = true;
                DoRefresh();
            }
            else if (!_refreshPending)
            {
                _refreshPending = true;

                try
                {
                    var task = Dispatcher.RunAsync(CoreDispatcherPriority.Normal, this.DoRefresh);
                }
                catch (Exception)
                {
                    //give a new model a chance to be set if the cellVisualContext
                    // has unloaded its old one
                }
            }
        }

        private void DoRefresh()
        {
            //make sure we only run once per refresh
            if (!_refreshPending)
                return;

            _refreshPending = false;

            if (_visibilityIsInvalid)
            {
                _visibilityIsInvalid = false;
                _validateVisibility();
            }

            //it's possible that we call refresh before we have a model
            if (Model == null)
                return;

            Rect CurrentRegion = Model.ActualVisibleRegion;

            if (CurrentRegion.IsEmpty)
            {
                //When empty, try again later so we can refresh
                return;
            }

            this._hasFirstRun = true;

            //get all of the layers we need to set
            var Layers = Model.GridLayers;
            var LayerCount = Layers.Count;

            //now remove any cells that we need to
            var hidden = Model.HiddenLayer;
            var hiddenKeys = Model.HiddenLayer.KeyList;
            int hiddenKeyCount = hiddenKeys.Count;
            var hiddenRemoved = Model.HiddenLayer.RemovedList;
            for (int i = 0; i < hiddenKeyCount; i++)
            {
                if (!hiddenRemoved[i])
                {
                    List<CellModel> models = hidden[hiddenKeys[i]];
                    for (int j = 0; j < models.Count; j++)
                        this.RemoveCell(models[j]);
                }
            }
            hidden.Clear();

            bool isSizeDirty = false;
            bool isPositionDirty = false;

            if (Model.AbsoluteWidth != (int)Math.Floor(this.Width)
                || Model.AbsoluteHeight != (int)Math.Floor(this.Height))
            {
                this.Width = Model.AbsoluteWidth;
                this.Height = Model.AbsoluteHeight;
                isSizeDirty = true;
            }

            for (int i = 0; i < LayerCount; i++)
            {
                var valueList = Layers[i].ValueList;
                var removedList = Layers[i].RemovedList;

                int layerCellCount = valueList.Count;
                for (int j = 0; j < layerCellCount; j++)
                {
                    if (!removedList[j])
                    {
                        //grab the cell model
                        var cellModel = valueList[j];

                        //find out if the view needs to update
                        var presenter = this.PresenterManager.GetCellPresenter(cellModel);
                        UIElement view = (UIElement)presenter.NativeCell;
                        
                        if (cellModel.State == ModelStates.New)
                        {
                            //If it's new, we need to add it to the panel
                            this.Children.Add(view);
                            if (cellModel.Path.IsHeaderCell)
                            {
                                MakeHeaderElementSticky(view);
                            }
                        }

                        if (cellModel.State == ModelStates.Recycled)
                        {
                            view.Opacity = 1;
                            view.IsHitTestVisible = true;
                        }

                        //update the state
                        cellModel.State = ModelStates.Inview;

                        if (cellModel.IsSizeDirty)
                        {
                            isSizeDirty = true;
                        }

                        if (cellModel.IsPositionDirty)
                        {
                            isPositionDirty = true;
                        }

                        //get everything else to update
                        cellModel.Presenter.ModelUpdated(cellModel);

                        if (cellModel.IsLayerDirty)
                        {
                            Canvas.SetZIndex(view, i + 1);
                        }

                        //clean the dirty flags on the model
                        cellModel.CleanDirtyFlags();
                    }
                }
            }

            if (isSizeDirty)
            {
                this.InvalidateMeasure();
            }

            if (isPositionDirty)
            {
                this.InvalidateArrange();
            }
        }

        private void MakeHeaderElementSticky(UIElement view)
        {
            try
            {
                var scrollProperties =
                    ElementCompositionPreview.GetScrollViewerManipulationPropertySet(((ScrollViewer)Parent));
                var exp = scrollProperties.Compositor.CreateExpressionAnimation("-ScrollViewer.Translation.Y");
                
                exp.SetReferenceParameter("ScrollViewer", scrollProperties);
                var anim = ElementCompositionPreview.GetElementVisual(view);
                anim.StartAnimation("Offset.Y", exp);
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Removes the view for the specified model from the layer.
        /// </summary>
        /// <param name="model">The model.</param>
        public void RemoveCell(CellModel model)
        {
            var presenter = this.PresenterManager.GetCellPresenter(model);
            presenter.ModelUpdated(model);
            INativeCell native = presenter.NativeCell;
            ((UIElement)native).Opacity = 0;
            ((UIElement)native).IsHitTestVisible = false;
        }

        private PresenterManager PresenterManager { get; set; }

        /// <summary>
        /// Invalidates the visibility.
        /// </summary>
        /// <param name="validateVisibility">The validate visibility.</param>
        public void InvalidateVisibility(Action validateVisibility)
        {
            this._visibilityIsInvalid = true;
            this._validateVisibility = validateVisibility;
        }

        /// <summary>
        /// Gets a value indicating whether the initial refresh has completed.
        /// </summary>
        public bool InitialRefreshFinished
        {
            get { return _hasFirstRun; }
        }
        #endregion
    }
}
