using System;
using Windows.UI.Xaml;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;
using Infragistics.Controls.Grid;
using System.ComponentModel;
using Windows.UI.Core;
using Windows.UI.Text;
using Windows.System;
using Windows.Storage.Streams;
using Infragistics;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls
{
    /// <summary>
    /// Represents details about a column or unbound field.
    /// </summary>
    public abstract class DefinitionBase : DependencyObject
    {
        #region Internal...

        /// <summary>
        /// Builds a public DefinitionBase object that wraps an internal DefinitionBase implementation class.
        /// Wires up to the PropertyChanged event to update the public DefinitionBase property values.
        /// </summary>
        /// <param name="DefinitionBaseImpl"></param>
        internal DefinitionBase(Infragistics.Controls.Grid.Implementation.DefinitionBase DefinitionBaseImpl)
        {
            _DefinitionBaseImplementation = DefinitionBaseImpl;

            if (_DefinitionBaseImplementation != null)
                ((INotifyPropertyChanged)_DefinitionBaseImplementation).PropertyChanged += new PropertyChangedEventHandler(_DefinitionBaseImplementation_PropertyChanged);

        }

        /// <summary>
        /// Internal string used to prevent re-entrant PropertyChanged events when writing implementation properties.
        /// </summary>
        internal String DefinitionBaseCurrentlyWritingPropertyName
        { get; set; }

        #region Settings
        /// <summary>
        /// Gets/sets the text alignment for the column header and cells.
        /// </summary>
        public CellContentHorizontalAlignment HorizontalAlignment
        {
            get { return (CellContentHorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets/sets the vertical text alignment for the column header and cells.
        /// </summary>
        public CellContentVerticalAlignment VerticalAlignment
        {
            get { return (CellContentVerticalAlignment)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }

        private FontInfo GetFontInfo()
        {
            return _DefinitionBaseImplementation.FontInfo == null ? new FontInfo() : _DefinitionBaseImplementation.FontInfo.CopyFontInfo();
        }

        /// <summary>
        /// Gets/sets the font weight for all cells below the column.
        /// </summary>
        public Windows.UI.Text.FontWeight FontWeight
        {
            get { return (Windows.UI.Text.FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        /// <summary>
        /// Gets/sets the font style for all cells below the column.
        /// </summary>
        public Windows.UI.Text.FontStyle FontStyle
        {
            get { return (Windows.UI.Text.FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }
        /// <summary>
        /// Gets/sets the FontFamily to use for the column header and cells in the column.
        /// </summary>
        public Windows.UI.Xaml.Media.FontFamily FontFamily
        {
            get { return (Windows.UI.Xaml.Media.FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }


        /// <summary>
        /// Gets/sets the font size for all cells below the column.
        /// </summary>
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        #endregion /Settings


        #endregion /Internal...

        private Infragistics.Controls.Grid.Implementation.DefinitionBase _DefinitionBaseImplementation;

        internal Infragistics.Controls.Grid.Implementation.DefinitionBase Implementation
        {
            get { return _DefinitionBaseImplementation; }
        }

        /// <summary>
        /// Event handler for the PropertyChanged event of the internal DefinitionBase implementation object.
        /// Updates the value of the corresponding dependency property in the public DefinitionBase object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private
        void _DefinitionBaseImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "Background":
                    if (args.PropertyName == DefinitionBaseCurrentlyWritingPropertyName) return;
                    this.Background = _DefinitionBaseImplementation.Background;
                    break;
                case "ActualBackground":
                    if (args.PropertyName == DefinitionBaseCurrentlyWritingPropertyName) return;
                    this.ActualBackground = _DefinitionBaseImplementation.ActualBackground;
                    break;
                case "ContentOpacity":
                    if (args.PropertyName == DefinitionBaseCurrentlyWritingPropertyName) return;
                    this.ContentOpacity = _DefinitionBaseImplementation.ContentOpacity;
                    break;
                case "TextColor":
                    if (args.PropertyName == DefinitionBaseCurrentlyWritingPropertyName) return;
                    this.TextColor = _DefinitionBaseImplementation.TextColor;
                    break;
                case "ActualTextColor":
                    if (args.PropertyName == DefinitionBaseCurrentlyWritingPropertyName) return;
                    this.ActualTextColor = _DefinitionBaseImplementation.ActualTextColor;
                    break;
                default:

                    break;
            }
        }

        #region Dependency Properties...
        /// <summary>
        /// Gets or sets the background brush for the column.
        /// </summary>
		public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }

        /// <summary>
        /// Gets the background brush that is actually used for the column.
        /// </summary>
		public Brush ActualBackground { get { return (Brush)GetValue(ActualBackgroundProperty); } internal set { SetValue(ActualBackgroundProperty, value); } }

        /// <summary>
        /// Gets or sets the opacity of the content of the column.
        /// </summary>
		public double ContentOpacity { get { return (double)GetValue(ContentOpacityProperty); } set { SetValue(ContentOpacityProperty, value); } }

        /// <summary>
        /// Gets or sets the text color brush for the column.
        /// </summary>
		public Brush TextColor { get { return (Brush)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }

        /// <summary>
        /// Gets the text color brush that is actually used for the column.
        /// </summary>
		public Brush ActualTextColor { get { return (Brush)GetValue(ActualTextColorProperty); } internal set { SetValue(ActualTextColorProperty, value); } }

        #endregion /Dependency Properties...

		#region Static DependencyProperty Fields...
        /// <summary>
        /// Identifies the Background dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty =
            DependencyProperty.Register("Background",
            typeof(Brush),
            typeof(DefinitionBase), new PropertyMetadata(null,
            (sender, e) => { var newVal = (Brush)e.NewValue;((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "Background";((DefinitionBase)sender)._DefinitionBaseImplementation.Background = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the ActualBackground dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty ActualBackgroundProperty =
            DependencyProperty.Register("ActualBackground",
            typeof(Brush),
            typeof(DefinitionBase), new PropertyMetadata(null,
            (sender, e) => { var newVal = (Brush)e.NewValue;((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "ActualBackground";((DefinitionBase)sender)._DefinitionBaseImplementation.ActualBackground = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the ContentOpacity dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty ContentOpacityProperty =
            DependencyProperty.Register("ContentOpacity",
            typeof(double),
            typeof(DefinitionBase), new PropertyMetadata(1d,
            (sender, e) => { var newVal = (double)e.NewValue;((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "ContentOpacity";((DefinitionBase)sender)._DefinitionBaseImplementation.ContentOpacity = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the TextColor dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty TextColorProperty =
            DependencyProperty.Register("TextColor",
            typeof(Brush),
            typeof(DefinitionBase), new PropertyMetadata(null,
            (sender, e) => { var newVal = (Brush)e.NewValue;((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "TextColor";((DefinitionBase)sender)._DefinitionBaseImplementation.TextColor = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the ActualTextColor dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty ActualTextColorProperty =
            DependencyProperty.Register("ActualTextColor",
            typeof(Brush),
            typeof(DefinitionBase), new PropertyMetadata(null,
            (sender, e) => { var newVal = (Brush)e.NewValue;((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "ActualTextColor";((DefinitionBase)sender)._DefinitionBaseImplementation.ActualTextColor = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));


        #region Settings...
        /// <summary>
        /// Identifies the HorizontalAlignment dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty =
            DependencyProperty.Register("HorizontalAlignment",
            typeof(CellContentHorizontalAlignment),
            typeof(DefinitionBase), new PropertyMetadata(CellContentHorizontalAlignment.Auto,
            (sender, e) => { var newVal = (CellContentHorizontalAlignment)e.NewValue; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "HorizontalAlignment"; ((DefinitionBase)sender)._DefinitionBaseImplementation.HorizontalAlignment = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the VerticalAlignment dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty =
            DependencyProperty.Register("VerticalAlignment",
            typeof(CellContentVerticalAlignment),
            typeof(DefinitionBase), new PropertyMetadata(CellContentVerticalAlignment.Auto,
            (sender, e) => { var newVal = (CellContentVerticalAlignment)e.NewValue; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = "VerticalAlignment"; ((DefinitionBase)sender)._DefinitionBaseImplementation.VerticalAlignment = newVal; ((DefinitionBase)sender).DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the FontWeight dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty FontWeightProperty =
            DependencyProperty.Register("FontWeight",
            typeof(Windows.UI.Text.FontWeight),
            typeof(DefinitionBase), new PropertyMetadata(default(Windows.UI.Text.FontWeight),
            (sender, e) =>
            {
                var newVal = (Windows.UI.Text.FontWeight)e.NewValue;var ctrl = (DefinitionBase)sender; ctrl.DefinitionBaseCurrentlyWritingPropertyName = "FontInfo"; 
                var fi = ctrl.GetFontInfo();fi.FontWeight = newVal;ctrl._DefinitionBaseImplementation.FontInfo = fi; 
                ctrl.DefinitionBaseCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the FontStyle dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty =
            DependencyProperty.Register("FontStyle",
            typeof(Windows.UI.Text.FontStyle),
            typeof(DefinitionBase), new PropertyMetadata(default(Windows.UI.Text.FontStyle),
            (sender, e) =>
            {
                var newVal = (Windows.UI.Text.FontStyle)e.NewValue;var ctrl = (DefinitionBase)sender; ctrl.DefinitionBaseCurrentlyWritingPropertyName = "FontInfo"; 
                var fi = ctrl.GetFontInfo();fi.FontStyle = newVal;ctrl._DefinitionBaseImplementation.FontInfo = fi; 
                ctrl.DefinitionBaseCurrentlyWritingPropertyName = null;
            }));

        /// <summary>
        /// Identifies the FontFamily dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty =
            DependencyProperty.Register("FontFamily",
            typeof(Windows.UI.Xaml.Media.FontFamily),
            typeof(DefinitionBase), new PropertyMetadata(null,
            (sender, e) =>
            {
                var newVal = (Windows.UI.Xaml.Media.FontFamily)e.NewValue;var ctrl = (DefinitionBase)sender; ctrl.DefinitionBaseCurrentlyWritingPropertyName = "FontInfo"; 
                var fi = ctrl.GetFontInfo();fi.FontFamily = newVal;ctrl._DefinitionBaseImplementation.FontInfo = fi; 
                ctrl.DefinitionBaseCurrentlyWritingPropertyName = null;
            }));

        /// <summary>
        /// Identifies the FontSize dependency property initialization for the DefinitionBase class.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty =
            DependencyProperty.Register("FontSize",
            typeof(double),
            typeof(DefinitionBase), new PropertyMetadata(0d,
            (sender, e) =>
            {
                var newVal = (double)e.NewValue;var ctrl = (DefinitionBase)sender; ctrl.DefinitionBaseCurrentlyWritingPropertyName = "FontInfo"; 
                var fi = ctrl.GetFontInfo();fi.FontSize = newVal;ctrl._DefinitionBaseImplementation.FontInfo = fi; 
                ctrl.DefinitionBaseCurrentlyWritingPropertyName = null;
            }));

        #endregion /Settings...

		#endregion /Static DependencyProperty Fields...
    }
}
