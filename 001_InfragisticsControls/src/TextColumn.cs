using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;



namespace Infragistics.Controls
{
    /// <summary>
    /// Column for text or numeric data 
    /// </summary>
    public class TextColumn : Column
    {
		private Infragistics.Controls.Grid.Implementation.TextColumn _TextColumnImplementation;
		internal Infragistics.Controls.Grid.Implementation.TextColumn Implementation { get { return _TextColumnImplementation; } }

		/// <summary>
		/// Initializes a new instance of the TextColumn class.
		/// </summary>
		public TextColumn()
			: this(new Infragistics.Controls.Grid.Implementation.TextColumn())
		{
		}

		internal TextColumn(Infragistics.Controls.Grid.Implementation.TextColumn TextColumnImpl)
			: base(TextColumnImpl)
		{
			this._TextColumnImplementation = TextColumnImpl;

			if ( this._TextColumnImplementation != null )
				this._TextColumnImplementation.PropertyChanged += new PropertyChangedEventHandler(_TextColumnImplementation_PropertyChanged);
		}


		internal  string  TextColumnCurrentlyWritingPropertyName
		{
			get;set;
		}


        /// <summary>
        /// Takes a format string that is applied when a cell retrieves its content. This is only supported for columns of type string.
        /// </summary>
		public string FormatString
		{
			get
			{
				return (string)GetValue(FormatStringProperty );
			}
			set
			{
				SetValue(FormatStringProperty, value);
			}
		}

        
        private void _TextColumnImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
			if ( propName == TextColumnCurrentlyWritingPropertyName )
				return;
			switch( propName )
			{
				case "FormatString":
				this.FormatString = this._TextColumnImplementation.FormatString;
				break;
			}
		}
		
		
        /// <summary>
        /// Identifies the <see cref="FormatString"/> dependency property.
        /// </summary>
        /// <seealso cref="FormatString"/>
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(TextColumn), new PropertyMetadata(null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
		{
			string newValue = (string)e.NewValue;
			var nthis = (TextColumn)sender;
			nthis.TextColumnCurrentlyWritingPropertyName = "FormatString";
			nthis._TextColumnImplementation.FormatString = newValue;
			nthis.TextColumnCurrentlyWritingPropertyName = null;
		}));
	}
}
