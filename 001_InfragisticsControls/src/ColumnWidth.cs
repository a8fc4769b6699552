using System;
using System.Linq;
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
    /// Represents a column width or weight in a column layout.
    /// </summary>
    public class ColumnWidth : DependencyObject
    {
        #region Constructor...

        /// <summary>
        /// Constructor for ColumnWidth. Builds an internal ColumnWidth implementation object with all its properties.
        /// </summary>
        public ColumnWidth() : this(new Infragistics.Controls.Grid.Implementation.ColumnWidth())
        {

        }
        #endregion /Constructor...

        #region TypeConverter...

		
        /// <summary>
        /// Returns a ColumnWidth object from a string with the specified value and units.
        /// </summary>
        /// <param name="s">The string representing the value and unit of the column width to return.</param>
        public static implicit operator ColumnWidth(string s)
        {

            return converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentUICulture, s) as ColumnWidth;

        }

        #endregion /TypeConverter...

        #region Internal...

        /// <summary>
        /// Builds a public ColumnWidth object that wraps an internal ColumnWidth implementation class.
        /// Wires up to the PropertyChanged event to update the public ColumnWidth property values.
        /// </summary>
        /// <param name="ColumnWidthImpl"></param>
        internal ColumnWidth(Infragistics.Controls.Grid.Implementation.ColumnWidth ColumnWidthImpl)
        {
            _ColumnWidthImplementation = ColumnWidthImpl;

            if (_ColumnWidthImplementation is INotifyPropertyChanged)
            { 
                ((INotifyPropertyChanged)_ColumnWidthImplementation).PropertyChanged += new PropertyChangedEventHandler(_ColumnWidthImplementation_PropertyChanged);
            }


        }

        /// <summary>
        /// Internal string used to prevent re-entrant PropertyChanged events when writing implementation properties.
        /// </summary>
        internal String ColumnWidthCurrentlyWritingPropertyName
        { get; set; }

        private Infragistics.Controls.Grid.Implementation.ColumnWidth _ColumnWidthImplementation;

        internal Infragistics.Controls.Grid.Implementation.ColumnWidth Implementation
        {
            get { return _ColumnWidthImplementation; }
        }


        /// <summary>
        /// Event handler for the PropertyChanged event of the internal ColumnWidth implementation object.
        /// Updates the value of the corresponding dependency property in the public ColumnWidth object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private
        void _ColumnWidthImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {

                case "IsStarSized":
                    if (args.PropertyName == ColumnWidthCurrentlyWritingPropertyName) return;
                    this.IsStarSized = _ColumnWidthImplementation.IsStarSized;
                    break;
                case "Value":
                    if (args.PropertyName == ColumnWidthCurrentlyWritingPropertyName) return;
                    this.Value = _ColumnWidthImplementation.Value;
                    break;
                case "MinimumWidth":
                    if (args.PropertyName == ColumnWidthCurrentlyWritingPropertyName) return;
                    this.MinimumWidth = _ColumnWidthImplementation.MinimumWidth;
                    break;
                default:

                    break;
            }
        }
        #endregion /Internal...

        #region Dependency Properties...
        /// <summary>
        /// Gets or sets a value indicating whether the width is a weight that is compared to the weights of other columns to determine relative star sizes.
        /// </summary>
		public bool IsStarSized { get { return (bool)GetValue(IsStarSizedProperty); } set { SetValue(IsStarSizedProperty, value); } }

        /// <summary>
        /// Gets or sets the integer value of the column width. Can be either a weight or constant based on the setting of IsStarSized.
        /// </summary>
		public int Value { get { return (int)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        /// <summary>
        /// Gets or sets the integer value of the column width indicating the minimum width that could be returned be the GetEffectiveWidth method.
        /// </summary>
		public int MinimumWidth { get { return (int)GetValue(MinimumWidthProperty); } set { SetValue(MinimumWidthProperty, value); } }


        #endregion /Dependency Properties...
    
		#region Static DependencyProperty Fields...
        /// <summary>
        /// Identifies the IsStarSized dependency property initialization for the ColumnWidth class.
        /// </summary>
        public static readonly DependencyProperty IsStarSizedProperty =
            DependencyProperty.Register("IsStarSized",
            typeof(bool),
            typeof(ColumnWidth), new PropertyMetadata(false,
            (sender, e) => { var newVal = (bool)e.NewValue;((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = "IsStarSized";((ColumnWidth)sender)._ColumnWidthImplementation.IsStarSized = newVal; ((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the Value dependency property initialization for the ColumnWidth class.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value",
            typeof(int),
            typeof(ColumnWidth), new PropertyMetadata(0,
            (sender, e) => { var newVal = (int)e.NewValue;((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = "Value";((ColumnWidth)sender)._ColumnWidthImplementation.Value = newVal; ((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = null; }));

        /// <summary>
        /// Identifies the MinimumWidth dependency property initialization for the ColumnWidth class.
        /// </summary>
        public static readonly DependencyProperty MinimumWidthProperty =
            DependencyProperty.Register("MinimumWidth",
            typeof(int),
            typeof(ColumnWidth), new PropertyMetadata(0,
            (sender, e) => { var newVal = (int)e.NewValue;((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = "MinimumWidth";((ColumnWidth)sender)._ColumnWidthImplementation.MinimumWidth = newVal; ((ColumnWidth)sender).ColumnWidthCurrentlyWritingPropertyName = null; }));


		#endregion /Static DependencyProperty Fields...

        static ColumnWidthTypeConverter converter = new ColumnWidthTypeConverter();

       
	}
}
