/*
 * Applies an image cell model to an ImageCell. It cross-fades the image against its placeholder,
 * loads a new bitmap when the path changes, and maps the stretch option onto the Image. It does
 * not call ContentCellModelHelper, so alignment, colour and font are not applied.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;

using Infragistics.Controls.Grid;


using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;




namespace Infragistics.Controls.Grid.Implementation
{
    internal class ImageCellPresenter : CellPresenterBase
    {
        public ImageCellPresenter(ImageCell cell)
            : base(cell)
        {
        }

        public ImageCell ImageCell
        {
            get
            {
                return (ImageCell)Cell;
            }
        }

        protected override FrameworkElement Content
        {
            get { return this.ImageCell.Image; }
        }

        protected override void ModelUpdatedOverride(CellModel model)
        {
            base.ModelUpdatedOverride(model);
            // Throws InvalidCastException when the model is not an ImageCellModel.
            ImageCellModel imageModel = (ImageCellModel)model;

            if (model.IsContentDirty)
            {
                if (model.IsDirty("ContentOpacity") || model.IsDirty("VirtualizationPercentage"))
                {
                    // ContentOpacity 0.8 at 25% virtualization gives the image 0.6 and the
                    // placeholder 0.2.
                    double virtualizationPercentage = Math.Min(1, Math.Max(0, model.VirtualizationPercentage));
                    this.ImageCell.Image.Opacity = model.ContentOpacity * (1 - virtualizationPercentage);
                    // the Animation should affect the placeholder not the actual Image
                    if (model.IsPlaceholdContentNeeded)
                    {
                        this.ImageCell.UpdatePlaceholderVisualOpacity(model.ContentOpacity * virtualizationPercentage);
                    }
                }

                if (model.IsDirty("ImagePath"))
                {
                    // RelativeOrAbsolute accepts both kinds of path, but a null or malformed path
                    // makes the Uri constructor throw. Each change creates a fresh BitmapImage.
                    Uri uri = new Uri(imageModel.ImagePath, UriKind.RelativeOrAbsolute);
                    Windows.UI.Xaml.Media.Imaging.BitmapImage src = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                    src.UriSource = uri;
                    this.ImageCell.Image.Source = src;
                }

                if (model.IsDirty("ImageStretchOption"))
                {
                    // Uniform, Fill and None map to the XAML Stretch of the same name. Any other
                    // option leaves the current Stretch unchanged.
                    if (imageModel.ImageStretchOption == ImageStretchOptions.Uniform)
                    {
                        this.ImageCell.Image.Stretch = Windows.UI.Xaml.Media.Stretch.Uniform;
                    }
                    else if (imageModel.ImageStretchOption == ImageStretchOptions.Fill)
                    {
                        this.ImageCell.Image.Stretch = Windows.UI.Xaml.Media.Stretch.Fill;
                    }
                    
                    if (imageModel.ImageStretchOption == ImageStretchOptions.None)
                    {
                        this.ImageCell.Image.Stretch = Windows.UI.Xaml.Media.Stretch.None;
                    }
                }
            }
        }
    }
}
