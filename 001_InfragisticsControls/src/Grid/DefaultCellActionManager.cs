/*
 * Routes one cell's click and pointer events to the grid, passing along the cell model it was
 * built with. It also reports from the grid whether each kind of action is wanted. Each event
 * method does nothing when the grid or model is null, while the properties read the grid directly.
 */
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls.Grid
{
    internal class DefaultCellActionManager : ICellActionManager
    {
        Implementation.Grid _grid;
        Implementation.CellModel _model;

        /// <summary>
        /// Both references are stored as given; nulls are accepted here and checked only by the
        /// event methods.
        /// </summary>
        public DefaultCellActionManager(Implementation.Grid grid, Implementation.CellModel model)
        {
            _grid = grid;
            _model = model;
        }

        public void ClickCell()
        {
            // Skips the forward when either reference is missing, so the event is silently
            // dropped.
            if (_grid != null && _model != null)
            {
                _grid.OnCellClicked(_model);
            }
        }

        public void PreviewPointerDownCell()
        {
            if (_grid != null && _model != null)
            {
                _grid.OnCellPreviewPointerDown(_model);
            }
        }

        public void PreviewPointerUpCell()
        {
            if (_grid != null && _model != null)
            {
                _grid.OnCellPreviewPointerUp(_model);
            }
        }

        public void PointerDownCell()
        {
            if (_grid != null && _model != null)
            {
                _grid.OnCellPointerDown(_model);
            }
        }

        public void PointerUpCell()
        {
            if (_grid != null && _model != null)
            {
                _grid.OnCellPointerUp(_model);
            }
        }

        /// <summary>
        /// Reads the grid without a null check, so this needs a manager that was built with a grid.
        /// </summary>
        public bool IsClickActionDesired
        {
            get
            {
                return _grid.IsClickActionDesired;
            }
        }

        public bool IsPreviewPointerDownActionDesired
        {
            get
            {
                return _grid.IsPreviewPointerDownDesired;
            }
        }

        public bool IsPreviewPointerUpActionDesired
        {
            get
            {
                return _grid.IsPreviewPointerUpDesired;
            }
        }

        public bool IsPointerDownActionDesired
        {
            get
            {
                return _grid.IsPointerDownDesired;
            }
        }

        public bool IsPointerUpActionDesired
        {
            get
            {
                return _grid.IsPointerUpDesired;
            }
        }
    }
}
