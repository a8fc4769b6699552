/*
 * A XAML panel that serves as the native view of one grid cell. It lays all its children over its
 * whole area and turns pointer events into calls on an ICellActionManager. Press and release each
 * make an optional preview call first and then the main call. A click is reported on release only
 * if the pointer has not moved beyond the slop since the press, measured in root-window
 * coordinates. The placeholder methods do nothing here, and derived cells override them.
 */
using System;

using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;


using Infragistics;


namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridCellBase : Panel, INativeCell
    {
        private bool _canRenderPlaceholderContent = false;

        public GridCellBase()
        {
            this.PointerPressed += GridCellBase_PointerPressed;
            this.PointerReleased += GridCellBase_PointerReleased;
            this.PointerMoved += GridCellBase_PointerMoved;
        }

        /// <summary>
        /// Every child is offered the full available size. The panel's own desired size comes from
        /// the base implementation, not from its children.
        /// </summary>
        protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
        {
            foreach (UIElement child in this.Children)
            {
                child.Measure(availableSize);
            }

            return base.MeasureOverride(availableSize);
        }

        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            foreach (UIElement child in this.Children)
            {
                // All children share one rectangle at the origin, so the content and any
                // placeholder overlap, with later children drawn on top.
                child.Arrange(new Windows.Foundation.Rect(0, 0, finalSize.Width, finalSize.Height));
            }

            return base.ArrangeOverride(finalSize);
        }

        public bool CanRenderPlaceholderContent
        {
            get
            {
                return this._canRenderPlaceholderContent;
            }

            set
            {
                this._canRenderPlaceholderContent = value;
            }
        }

		/// <summary>
		/// Derived cells call this before they build their placeholder. The flag it sets is read
		/// through CanRenderPlaceholderContent.
		/// </summary>
		public virtual void CreatePlaceholderVisual()
        {
            this._canRenderPlaceholderContent = true;
        }

        public virtual void UpdatePlaceholderVisualOpacity(double opacity)
        {

        }

		public virtual void UpdatePlaceholderSize(CellModel model)
        {

        }

        public virtual void UpdatePlaceholderAlignment(CellContentHorizontalAlignment horizontal, CellContentVerticalAlignment verticalAlignment)
        {

        }

		public virtual void UpdatePlaceholderColor(Brush foreground)
        {

        }

        /// <summary>
        /// While this is null, every pointer handler does nothing.
        /// </summary>
        public ICellActionManager ActionManager { get; set; }

        double _downX;
        double _downY;
        /// <summary>
        /// With a slop of 0, any movement at all between press and release cancels the click.
        /// </summary>
        double _touchSlop = 0.0;
        bool _isClick = false;

        private void GridCellBase_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if(this.ActionManager != null && this.ActionManager.IsPreviewPointerDownActionDesired)
            {                
                this.ActionManager.PreviewPointerDownCell();
            }

            if (this.ActionManager != null && this.ActionManager.IsPointerDownActionDesired)
            {
                this.ActionManager.PointerDownCell();
            }

            // Records the press point and arms the click. The move and release handlers disarm it.
            if (this.ActionManager != null && this.ActionManager.IsClickActionDesired)
            {
                Point origin = this.PointToScreen(e.GetCurrentPoint(this).Position);
                _downX = origin.X;
                _downY = origin.Y;
                _isClick = true;
            }
        }

        private void GridCellBase_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.ActionManager != null && this.ActionManager.IsPreviewPointerUpActionDesired)
            {
                this.ActionManager.PreviewPointerUpCell();
            }

            if (this.ActionManager != null && this.ActionManager.IsPointerUpActionDesired)
            {
                this.ActionManager.PointerUpCell();
            }

            if (this.ActionManager != null && this.ActionManager.IsClickActionDesired)
            {
                Point pt = this.PointToScreen(e.GetCurrentPoint(this).Position);
                double x = pt.X;
                double y = pt.Y;

                // The release point is compared as well, since it may lie away from the last
                // reported move.
                if (Math.Abs(x - _downX) > _touchSlop || Math.Abs(y - _downY) > _touchSlop)
                {
                    _isClick = false;
                }

                if (_isClick)
                {
                    this.ActionManager.ClickCell();
                }
            }
        }

        private void GridCellBase_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            if (this.ActionManager != null && this.ActionManager.IsClickActionDesired)
            {
                Point pt = this.PointToScreen(e.GetCurrentPoint(this).Position);
                double x = pt.X;
                double y = pt.Y;

                if (Math.Abs(x - _downX) > _touchSlop || Math.Abs(y - _downY) > _touchSlop)
                {
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// Maps a cell-relative point into the window's root content. This keeps the press and
        /// release positions comparable wherever the cell sits.
        /// </summary>
        private Point PointToScreen(Point p)
        {
            return this.TransformToVisual(Windows.UI.Xaml.Window.Current.Content).TransformPoint(p);
        }
    }
}
