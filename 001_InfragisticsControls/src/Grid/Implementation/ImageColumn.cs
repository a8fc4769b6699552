/*
 * Specializes the column for image cells: models are ImageCellModel, the style key is "image",
 * Auto alignments resolve to Stretch, and an Auto header maps a stretched column alignment to
 * Center. On each bind with a non-null value, the value's text becomes both render value and image
 * path, and the column's stretch option is copied onto the model.
 */
using Infragistics.Controls.Grid;
namespace Infragistics.Controls.Grid.Implementation
{
    #region ImageColumn
    /// <summary>
    /// Represents an image column in the grid.
    /// </summary>
	/// <exclude/>
    class ImageColumn : Column
    {
        #region Constructor
        public ImageColumn()
        {
            ImageStretchOption = ImageStretchOptions.Uniform;
            // The base constructor already dispatched to these overrides; calling them again
            // re-resolves once this constructor's body has run.
            this.ActualVerticalAlignment = DetermineVerticalAlignment();
            this.ActualHorizontalAlignment = DetermineHorizontalAlignment();
        }
        #endregion Constructor
        #region Properties
        public const string ImageStretchOptionPropertyName = "ImageStretchOption";
        private ImageStretchOptions _imageStretchOption;

        /// <summary>
        /// Gets/sets the image stretch option for cells in the column.
        /// </summary>
        public ImageStretchOptions ImageStretchOption 
        { 
            get { return this._imageStretchOption; }
            set 
            {
                var oldValue = this._imageStretchOption;
                this._imageStretchOption = value;

                if (_imageStretchOption != oldValue)
                {
                    this.OnPropertyChanged(ImageStretchOptionPropertyName,
                        CellPropertyAnimationType.EnumValue,
                        oldValue,
                        this._imageStretchOption);
                }
            }
        }
        #endregion //Properties		

        protected override CellContentVerticalAlignment DetermineVerticalAlignment()
        {
            if (this.VerticalAlignment != CellContentVerticalAlignment.Auto)
                return this.VerticalAlignment;

            // Auto means Stretch for image cells, while an explicit alignment such as Center is
            // kept.
            return CellContentVerticalAlignment.Stretch;
        }

        protected override CellContentHorizontalAlignment ResolveHeaderAutoHorizontalAlignment()
        {
            var result = this.ActualHorizontalAlignment;

            // Example: with both alignments left on Auto the column resolves to Stretch and its
            // header to Center; any other resolved alignment passes through the base resolver
            // unchanged.
            if ( result == CellContentHorizontalAlignment.Stretch )
            {
                result = CellContentHorizontalAlignment.Center;
            }
            else
            {
                result = base.ResolveHeaderAutoHorizontalAlignment();
            }

            return result;
        }

        protected override CellContentVerticalAlignment ResolveHeaderAutoVerticalAlignment()
        {
            var result = this.ActualVerticalAlignment;

            if (result == CellContentVerticalAlignment.Stretch)
            {
                result = CellContentVerticalAlignment.Center;
            }
            else
            {
                result = base.ResolveHeaderAutoVerticalAlignment();
            }

            return result;
        }

        protected override CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
                return this.HorizontalAlignment;

            return CellContentHorizontalAlignment.Stretch;
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            // OnDataBind casts the model to ImageCellModel, so the model created here must stay of
            // that type.
            return new ImageCellModel();
        }

        protected override internal string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "image";
        }

        #region CellBindings
        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);

            ImageCellModel model = (ImageCellModel)cellModel;

            // For a null value this method sets none of RenderValue, ImagePath or
            // ImageStretchOption.
            if (resolvedValue != null)
            {
                model.RenderValue = resolvedValue.ToString();
                model.ImageStretchOption = this.ImageStretchOption;

                // A string is used as the path itself and anything else through ToString(), so the
                // path matches RenderValue set above.
                model.ImagePath = this.ExtractImagePath(resolvedValue);
            }
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);
        }
        #endregion //CellBindings

        private string ExtractImagePath(object value)
        {
            if (value == null)
            {
                return "";
            }


            var text = value as string;
            if (text != null)
            {
                return text;
            }
            else
            {
                return value.ToString();
            }
        }
    }
    #endregion //ImageColumn
}
