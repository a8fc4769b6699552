/*
 * Exposes the grid's internal section footer object as a public definition. The parameterless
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
	/// Represents the section footer definition in xig:XamDataGrid
	/// </summary>
	public class SectionFooter : DefinitionBase
	{
		private Infragistics.Controls.Grid.Implementation.SectionFooter _SectionFooterImplementation;
		internal Infragistics.Controls.Grid.Implementation.SectionFooter Implementation { get { return _SectionFooterImplementation; } }

		/// <summary>
		/// Initializes a new instance of the SectionFooter class.
		/// </summary>
		public SectionFooter()
			: this(new Infragistics.Controls.Grid.Implementation.SectionFooter())
		{

		}


		internal SectionFooter(Infragistics.Controls.Grid.Implementation.SectionFooter SectionFooterImpl)
			: base(SectionFooterImpl)
		{
			this._SectionFooterImplementation = SectionFooterImpl;

			// When the implementation is null, Implementation stays null and no handler is
			// attached; otherwise the handler delegate gives the implementation a reference to
			// this wrapper.
			if ( this._SectionFooterImplementation != null )
				this._SectionFooterImplementation.PropertyChanged += new PropertyChangedEventHandler(_SectionFooterImplementation_PropertyChanged);

		}


		internal  string  SectionFooterCurrentlyWritingPropertyName
		{
			get;set;
		}


		private void _SectionFooterImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
		}
	}
}
