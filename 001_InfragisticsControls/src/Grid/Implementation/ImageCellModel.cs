/*
 * Cell model for an image cell. It holds an image path and a stretch option, and each raises a
 * property change only when its value actually changes. Content is stretched horizontally by
 * default, and the export it produces carries the image path.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ImageCellModel : CellModel
    {
        string _imagePath = "";
		public string ImagePath
		{
            get
            {
                return _imagePath;
            }
            set
            {
                string old = _imagePath;
                _imagePath = value;
                // String != compares contents, so assigning an equal string raises no
                // notification; switching between null and the initial empty string does count as
                // a change.
                if (_imagePath != old)
                {
                    OnPropertyChanged(ImagePathPropertyName, old, _imagePath);    
                }
            }
        }

        ImageStretchOptions _imageStretchOption;
        public ImageStretchOptions ImageStretchOption
        {
            get
            {
                return _imageStretchOption;
            }
            set
            {
                ImageStretchOptions old = _imageStretchOption;
                _imageStretchOption = value;
                if (_imageStretchOption != old)
                {
                    OnPropertyChanged(ImageStretchOptionPropertyName, old, _imageStretchOption);
                }
            }
        }

        #region NotifyPropertyChanged

        public const string ImagePathPropertyName = "ImagePath";
        public const string ImageStretchOptionPropertyName = "ImageStretchOption";

        #endregion

        public ImageCellModel()
        {
            this.HorizontalAlignment = CellContentHorizontalAlignment.Stretch;
        }



        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // A null export means this is the most derived call, so the image-specific export type
            // is created here and handed to the base to fill in the shared cell fields.
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.ImageCellModelExport();
            export = base.CreateModelExport(export);

            // The cast needs export to be an ImageCellModelExport or derived from it; any other
            // type passed in throws InvalidCastException.
            Infragistics.Controls.Grid.ExportData.ImageCellModelExport exp = (Infragistics.Controls.Grid.ExportData.ImageCellModelExport)export;
            exp.ImagePath = this.ImagePath;
            return exp;

        }


    }

}
