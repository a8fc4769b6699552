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
    public class DateTimeColumn : Column
    {
        #region Internal...

        /// <summary>
        /// Builds a public DateTimeColumn object that wraps an internal DateTimeColumn implementation class.
        /// Wires up to the PropertyChanged event to update the public DateTimeColumn property values.
        /// </summary>
        /// <param name="DateTimeColumnImpl"></param>
        internal DateTimeColumn(Infragistics.Controls.Grid.Implementation.DateTimeColumn DateTimeColumnImpl)
            : base(DateTimeColumnImpl)
        {
            _DateTimeColumnImplementation = DateTimeColumnImpl;




            if (_DateTimeColumnImplementation != null)
            {
                ((INotifyPropertyChanged)_DateTimeColumnImplementation).PropertyChanged += new PropertyChangedEventHandler(_DateTimeColumnImplementation_PropertyChanged);
            }


        }

        /// <summary>
        /// Internal string used to prevent re-entrant PropertyChanged events when writing implementation properties.
        /// </summary>
        internal String DateTimeColumnCurrentlyWritingPropertyName
        { get; set; }

        private Infragistics.Controls.Grid.Implementation.DateTimeColumn _DateTimeColumnImplementation;

        internal Infragistics.Controls.Grid.Implementation.DateTimeColumn Implementation
        {
            get { return _DateTimeColumnImplementation; }
        }


        /// <summary>
        /// Event handler for the PropertyChanged event of the internal DateTimeColumn implementation object.
        /// Updates the value of the corresponding dependency property in the public DateTimeColumn object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private
        void _DateTimeColumnImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            { 
                default:

                    break;
            }
        }
        #endregion /Internal...

        #region Constructor...

        /// <summary>
        /// Constructor for DateTimeColumn. Builds an internal DateTimeColumn implementation object with all its properties.
        /// </summary>
        public DateTimeColumn() : this(new Infragistics.Controls.Grid.Implementation.DateTimeColumn())
        {

        }
        #endregion /Constructor...

		#region Static DependencyProperty Fields...
        /// <summary>
        /// Identifies the DateTimeFormat dependency property initialization for the DateTimeColumn class.
        /// </summary>
        public static readonly DependencyProperty DateTimeFormatProperty =
            DependencyProperty.Register("DateTimeFormat",
            typeof(DateTimeFormats),
            typeof(DateTimeColumn), new PropertyMetadata(DateTimeFormats.DateShort,
            (sender, e) => { var newVal = (DateTimeFormats)e.NewValue;((DateTimeColumn)sender).DateTimeColumnCurrentlyWritingPropertyName = "DateTimeFormat";((DateTimeColumn)sender)._DateTimeColumnImplementation.DateTimeFormat = (Infragistics.Controls.Grid.Implementation.DateTimeFormats)newVal; ((DateTimeColumn)sender).DateTimeColumnCurrentlyWritingPropertyName = null; }));


        #region DateTimeFormat
        /// <summary>
        /// Gets/sets the DateTimeFormat for this DateTimeColumn.
        /// This is only used when the column is bound and the values are DateTime values.
        /// </summary>
		public DateTimeFormats DateTimeFormat { get { return (DateTimeFormats)GetValue(DateTimeFormatProperty); } set { SetValue(DateTimeFormatProperty, value); } }

        #endregion /DateTimeFormat
		#endregion /Static DependencyProperty Fields...
	}
}
