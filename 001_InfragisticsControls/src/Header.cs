/*
 * Wraps an implementation-side header as a public DefinitionBase. The same object is handed to the
 * base constructor and is also kept in a typed field for internal callers. When that object is not
 * null, the wrapper listens to its PropertyChanged notifications, and the handler reads the
 * changed property name alongside the currently-writing name.
 */
using System.ComponentModel;
using Collections = System.Collections.Generic;

using Infragistics.Controls.Grid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Input;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a header, typically associated with a Column
	/// </summary>
	public class Header : DefinitionBase
	{
		
		private Infragistics.Controls.Grid.Implementation.Header _HeaderImplementation = null;
		

		internal Infragistics.Controls.Grid.Implementation.Header Implementation { 
			get {
				return _HeaderImplementation;

			} 
		}
		



		internal Header(Infragistics.Controls.Grid.Implementation.Header HeaderImpl)
			:base(HeaderImpl)
		{
			this._HeaderImplementation = HeaderImpl;
			// A null implementation is allowed here. The subscription is then skipped, and
			// Implementation returns null.
			if ( this._HeaderImplementation != null )
			{
				
				
				((System.ComponentModel.INotifyPropertyChanged)this._HeaderImplementation).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_HeaderImplementation_PropertyChanged);
			}
		}

		internal string HeaderCurrentlyWritingPropertyName { get; set; }


		#region Private methods
		private void _HeaderImplementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			string __PropertyName = args.PropertyName;


			string currentlyWritingPropertyName = this.HeaderCurrentlyWritingPropertyName;
		}
		#endregion //Private methods
	}
}
