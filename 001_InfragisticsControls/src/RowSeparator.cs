/*
 * Exposes the grid's internal row separator object as a public definition. The public constructor
 * creates a new implementation and chains to the internal one, which passes it to DefinitionBase,
 * keeps a typed reference for Implementation and subscribes to its PropertyChanged event.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents the row separator definition in xig:XamDataGrid
	/// </summary>
	public class RowSeparator : DefinitionBase
	{
		private Infragistics.Controls.Grid.Implementation.RowSeparator _RowSeparatorImplementation;
		internal Infragistics.Controls.Grid.Implementation.RowSeparator Implementation { get { return _RowSeparatorImplementation; } }

		/// <summary>
		/// Initializes a new instance of the RowSeparator class.
		/// </summary>
		public RowSeparator()
			: this(new Infragistics.Controls.Grid.Implementation.RowSeparator())
		{

		}


		internal RowSeparator(Infragistics.Controls.Grid.Implementation.RowSeparator RowSeparatorImpl)
			: base(RowSeparatorImpl)
		{
			this._RowSeparatorImplementation = RowSeparatorImpl;

			// A null implementation leaves Implementation null and skips the subscription;
			// otherwise the handler delegate gives the implementation a reference to this wrapper.
			if ( this._RowSeparatorImplementation != null )
				this._RowSeparatorImplementation.PropertyChanged += new PropertyChangedEventHandler(_RowSeparatorImplementation_PropertyChanged);

		}


		internal  string  RowSeparatorCurrentlyWritingPropertyName
		{
			get;set;
		}


		private void _RowSeparatorImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
		}
	}
}
