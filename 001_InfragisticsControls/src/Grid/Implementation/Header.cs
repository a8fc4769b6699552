/*
 * Describes a column header as a definition of its own: four paddings that notify on change,
 * header-specific default text colour, background and font from GridStyleRepository, and a Grid
 * reference that Column keeps in step. Column listens to its DefinitionPropertyUpdated changes
 * and, when a header is swapped in, asks it to replay user properties, for which
 * ReplayUserProperty here re-announces padding. When header cells are attached and bound, the
 * header's padding is copied to each cell model and the owning column's named header values are
 * written onto it.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;
using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.Controls.Grid.Implementation
{
    abstract class Header : DefinitionBase
    {
        #region PaddingLeft

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        /// <summary>
        /// Defaults to 5 in device pixel units, truncated to int, the same default the column
        /// paddings use.
        /// </summary>
        private int _paddingLeft = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);

        /// <summary>
        /// Gets/sets the left padding for the header.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingLeft
        {
            get { return this._paddingLeft; }
            set
            {
                var oldValue = this._paddingLeft;
                this._paddingLeft = value;

                if (this._paddingLeft != oldValue)
                {
                    this.OnPropertyChanged(PaddingLeftPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingLeft);
                }
            }
        }

        #endregion //PaddingLeft	

        #region PaddingTop

        internal const string PaddingTopPropertyName = "PaddingTop";
        private int _paddingTop = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);

        /// <summary>
        /// Gets/sets the top padding for a header.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingTop
        {
            get
            {
                return this._paddingTop;
            }
            set
            {
                var oldValue = this._paddingTop;
                this._paddingTop = value;

                if (this._paddingTop != oldValue)
                {
                    this.OnPropertyChanged(PaddingTopPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingTop);
                }
            }
        }

        #endregion //PaddingTop	

        #region PaddingRight

        internal const string PaddingRightPropertyName = "PaddingRight";
        private int _paddingRiht = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the right padding for the header.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingRight
        {
            get { return this._paddingRiht; }
            set
            {
                var oldValue = this._paddingRiht;
                this._paddingRiht = value;

                if (this._paddingRiht != oldValue)
                {
                    this.OnPropertyChanged(PaddingRightPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingRiht);
                }
            }
        }

        #endregion //PaddingRight	

        #region PaddingBottom
        
        internal const string PaddingBottomPropertyName = "PaddingBottom";
        private int _paddingBottom = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the bottom padding for the header.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingBottom
        {
            get { return this._paddingBottom; }
            set
            {
                var oldValue = this._paddingBottom;
                this._paddingBottom = value;

                if (_paddingBottom != oldValue)
                {
                    this.OnPropertyChanged(PaddingBottomPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingBottom);
                }
            }
        }

        #endregion //PaddingBottom	

        /// <summary>
        /// Gets the default text color for the header.
        /// </summary>
        /// <returns></returns>
        protected override Windows.UI.Xaml.Media.Brush GetDefaultTextColor()
        {
            return GridStyleRepository.HeaderTextColor;
        }

        /// <summary>
        /// Gets the default background color for the header.
        /// </summary>
        /// <returns></returns>
        protected override Windows.UI.Xaml.Media.Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.HeaderBackgroundColor;
        }

        /// <summary>
        /// Gets the default font info for the header.
        /// </summary>
        /// <returns></returns>
        protected override FontInfo GetDefaultFontInfo()
        {
            return GridStyleRepository.HeaderTextCellFontInfo;
        }

        #region Grid

        /// <summary>
        /// Plain auto-property; Column writes it from both its Header and Grid setters, while
        /// OnDataBind below uses the grid passed in as an argument.
        /// </summary>
        internal Grid Grid
        {
            get;
            set;
        }
        #endregion //Grid

        #region Overrides

        /// <summary>
        /// Replays a user specified value for the given property.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected override bool ReplayUserProperty(string propertyName)
        {
            // Base definitions get the first chance; only names the base did not handle reach the
            // checks below, and true tells the caller that some branch re-announced the property.
            if (base.ReplayUserProperty(propertyName))
                return true;

            // Any name starting with "Actual" is refused here, which also keeps such names out of
            // the padding cases.
            if (propertyName.StartsWith("Actual"))
                return false;

            switch (propertyName)
            {
                case PaddingBottomPropertyName:
                    // Raises a change whose old and new values are both the current padding,
                    // something the setter never does because it drops equal values; this is how a
                    // padding already set on the header is announced again.
                    this.OnPropertyChanged(PaddingBottomPropertyName,
                        CellPropertyAnimationType.DoubleValue,
                        this.PaddingBottom,
                        this.PaddingBottom);

                    return true;
                case PaddingLeftPropertyName:
                    this.OnPropertyChanged(PaddingLeftPropertyName,
                        CellPropertyAnimationType.DoubleValue,
                        this.PaddingLeft,
                        this.PaddingLeft);

                    return true;
                case PaddingRightPropertyName:
                    this.OnPropertyChanged(PaddingRightPropertyName,
                        CellPropertyAnimationType.DoubleValue,
                        this.PaddingRight,
                        this.PaddingRight);

                    return true;
                case PaddingTopPropertyName:
                    this.OnPropertyChanged(PaddingTopPropertyName,
                        CellPropertyAnimationType.DoubleValue,
                        this.PaddingTop,
                        this.PaddingTop);

                    return true;
            }

            return false;
        }

        #endregion //Overrides

        #region CellBindings
        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);

            // Copies the header's own paddings, not the column's, onto the header cell at attach
            // time.
            cellModel.PaddingLeft = this.PaddingLeft;
            cellModel.PaddingTop = this.PaddingTop;
            cellModel.PaddingRight = this.PaddingRight;
            cellModel.PaddingBottom = this.PaddingBottom;
        }

        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);

            // The column is found from the cell's path; named values are applied only when a
            // column is found, the cell is a header cell and at least one value is stored.
            Column column = grid.GetContainingColumn(cellModel.Path);
            if (column != null && cellModel.Path.IsHeaderCell && column.HasNamedHeaderValues())
            {
                var kvps = column.InternalNamedHeaderValues;

                var keys = kvps.KeyList;
                // The count comes from the key list and indexes the value and removed lists in
                // parallel, so entry i of each list belongs to the same name.
                var count = keys.Count;
                var removed = kvps.RemovedList;
                var values = kvps.ValueList;

                for (int i = 0; i < count; i++)
                {
                    // only reiterate over list keys that havent been removed at some point since we might still
                    // reference it internally, so we can't just remove it from the list
                    if (!removed[i])
                    {
                        // Writes the value under the same name that was passed to
                        // SetNamedHeaderValue.
                        cellModel.SetNamedValue(keys[i], values[i]);
                    }
                }
            }
        }


        #endregion //CellBindings
    }
}
