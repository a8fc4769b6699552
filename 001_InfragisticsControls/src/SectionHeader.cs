/*
 * Exposes the grid's internal section header object as a public definition. The parameterless
 * constructor builds a fresh implementation and chains to the internal constructor, which hands it
 * to DefinitionBase, stores a typed reference returned by Implementation and subscribes to its
 * PropertyChanged event.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents the section header definition in xig:XamDataGrid
	/// </summary>
	public class SectionHeader : DefinitionBase
	{
		private Infragistics.Controls.Grid.Implementation.SectionHeader _SectionHeaderImplementation;
		internal Infragistics.Controls.Grid.Implementation.SectionHeader Implementation { get { return _SectionHeaderImplementation; } }

		/// <summary>
		/// Initializes a new instance of the SectionHeader class.
		/// </summary>
		public SectionHeader()
			: this(new Infragistics.Controls.Grid.Implementation.SectionHeader())
		{

		}


		internal SectionHeader(Infragistics.Controls.Grid.Implementation.SectionHeader SectionHeaderImpl)
			: base(SectionHeaderImpl)
		{
			this._SectionHeaderImplementation = SectionHeaderImpl;

			// When the implementation is null, Implementation stays null and no handler is
			// attached; otherwise the handler delegate gives the implementation a reference to
			// this wrapper.
			if ( this._SectionHeaderImplementation != null )
				this._SectionHeaderImplementation.PropertyChanged += new PropertyChangedEventHandler(_SectionHeaderImplementation_PropertyChanged);

		}


		internal  string  SectionHeaderCurrentlyWritingPropertyName
		{
			get;set;
		}


		private void _SectionHeaderImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
		}
	}
}
