/*
 * Exposes the grid's internal text header object as a public Header. The public constructor
 * creates a new implementation and chains to the internal one, which passes it to the Header base,
 * keeps a typed reference for Implementation and subscribes to its PropertyChanged event.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;



namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a TextHeader element in a Grid
	/// </summary>
	public class TextHeader : Header
	{
		private Infragistics.Controls.Grid.Implementation.TextHeader _TextHeaderImplementation;
		internal Infragistics.Controls.Grid.Implementation.TextHeader Implementation { get { return _TextHeaderImplementation; } }

		/// <summary>
		/// Initializes a new instance of the TextHeader class.
		/// </summary>
		public TextHeader()
			: this(new Infragistics.Controls.Grid.Implementation.TextHeader())
		{
		}

		internal TextHeader(Infragistics.Controls.Grid.Implementation.TextHeader TextHeaderImpl)
			: base(TextHeaderImpl)
		{
			this._TextHeaderImplementation = TextHeaderImpl;

			// A null implementation leaves Implementation null and skips the subscription;
			// otherwise the handler delegate gives the implementation a reference to this wrapper.
			if ( this._TextHeaderImplementation != null )
				this._TextHeaderImplementation.PropertyChanged += new PropertyChangedEventHandler(_TextHeaderImplementation_PropertyChanged);
		}


		internal  string  TextHeaderCurrentlyWritingPropertyName
		{
			get;set;
		}


		private void _TextHeaderImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
		}
	}
}
