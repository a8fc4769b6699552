using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;



namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a TemplateHeader element in a Grid
	/// </summary>
	public class TemplateHeader : Header, Infragistics.Controls.Grid.Implementation.IExternalTemplateHeaderColumn
	{
		private Infragistics.Controls.Grid.Implementation.TemplateHeader _TemplateHeaderImplementation;
		internal Infragistics.Controls.Grid.Implementation.TemplateHeader Implementation { get { return _TemplateHeaderImplementation; } }

		/// <summary>
		/// Initializes a new instance of the TemplateHeader class.
		/// </summary>
		public TemplateHeader()
			: this(new Infragistics.Controls.Grid.Implementation.TemplateHeader())
		{
		}

		internal TemplateHeader(Infragistics.Controls.Grid.Implementation.TemplateHeader TemplateHeaderImpl)
			: base(TemplateHeaderImpl)
		{
			this._TemplateHeaderImplementation = TemplateHeaderImpl;

			if ( this._TemplateHeaderImplementation != null )
				this._TemplateHeaderImplementation.PropertyChanged += new PropertyChangedEventHandler(_TemplateHeaderImplementation_PropertyChanged);

			this.OnCreateTemplateHeader();
		}


		internal  string  TemplateHeaderCurrentlyWritingPropertyName
		{
			get;set;
		}

		void OnCreateTemplateHeader()
		{
			this._TemplateHeaderImplementation.ExternalTemplateProxy = this;
			
		}

		private void _TemplateHeaderImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
			if ( propName == TemplateHeaderCurrentlyWritingPropertyName )
				return;
		}
		#region TemplateHeader implementation on IExternalTemplateHeaderColumn



		/// <summary>
		/// Event that is raised when a cell is created or updated in order to give the user a chance to update the content presented in the header cell.
		/// </summary>
		public event TemplateHeaderCellUpdatingEventHandler CellUpdating;

		/// <summary>
		/// Event that is raised when a cell is determining its style key in order to give the user a chance determine the style key at run-time.
		/// </summary>
		public event CellStyleRequestedEventHandler CellStyleKeyRequested;

		/// <summary>
		/// Protected method to raise CreateOrUpdateCell event
		/// </summary>
		/// <param name="args"></param>
		protected void OnCreateOrUpdateCell(TemplateHeaderCellUpdatingEventArgs args)
		{
			if(this.CellUpdating != null)
			{
				this.CellUpdating(this, args);
			}
		}

		#region IExternalTemplateHeaderColumn Members

		void Infragistics.Controls.Grid.Implementation.IExternalTemplateHeaderColumn.RaiseCreateOrUpdate(Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel model, object cell)
		{
			TemplateHeaderCellInfo info = new TemplateHeaderCellInfo(model, this.Implementation.Grid);

			var gridCell = (Infragistics.Controls.Grid.Implementation.TemplateHeaderCell)cell;

			var args = new TemplateHeaderCellUpdatingEventArgs { CellInfo = info, Content = gridCell.Content };
			this.OnCreateOrUpdateCell(args);
		}

		string Infragistics.Controls.Grid.Implementation.IExternalTemplateHeaderColumn.ResolveStyleKey(string defaultKey, Infragistics.Controls.Grid.Implementation.CellPath path, Infragistics.Controls.Grid.Implementation.Grid grid, object resolvedValue)
		{
			if(this.CellStyleKeyRequested == null)
				return defaultKey;

			var args = new CellStyleRequestedEventArgs();
			args.ResolvedValue = resolvedValue;
			args.RowNumber = path.Row;
			args.StyleKey = defaultKey;

			this.CellStyleKeyRequested(this, args);
			return args.StyleKey;
		}
		#endregion //IExternalTemplateHeaderColumn Members

		#endregion // TemplateHeader implementation on IExternalTemplateHeaderColumn

	}
}
