using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Infragistics.Controls.Grid;
using System.ComponentModel;



namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a TemplateColumn element in a Grid
	/// </summary>
	public class TemplateColumn : Column, Infragistics.Controls.Grid.Implementation.IExternalTemplateColumn
	{
		private Infragistics.Controls.Grid.Implementation.TemplateColumn _TemplateColumnImplementation;
		internal Infragistics.Controls.Grid.Implementation.TemplateColumn Implementation { get { return _TemplateColumnImplementation; } }

		/// <summary>
		/// Initializes a new instance of the TemplateColumn class.
		/// </summary>
		public TemplateColumn()
			: this(new Infragistics.Controls.Grid.Implementation.TemplateColumn())
		{
		}

		internal TemplateColumn(Infragistics.Controls.Grid.Implementation.TemplateColumn TemplateColumnImpl)
			: base(TemplateColumnImpl)
		{
			this._TemplateColumnImplementation = TemplateColumnImpl;

			if ( this._TemplateColumnImplementation != null )
				this._TemplateColumnImplementation.PropertyChanged += new PropertyChangedEventHandler(_TemplateColumnImplementation_PropertyChanged);

			this.OnCreateTemplateColumn();
		}


		internal  string  TemplateColumnCurrentlyWritingPropertyName
		{
			get;set;
		}

		void OnCreateTemplateColumn()
		{
			this._TemplateColumnImplementation.ExternalTemplateProxy = this;
			
		}

		private void _TemplateColumnImplementation_PropertyChanged( object sender, PropertyChangedEventArgs args )
		{
			string propName = args.PropertyName;
			if ( propName == TemplateColumnCurrentlyWritingPropertyName )
				return;
		}
		#region TemplateColumn implementation on IExternalTemplateColumn



		/// <summary>
		/// Event that is raised when a cell is created or updated in order to give the user a chance to update the content presented in the data cell.
		/// </summary>
		public event TemplateCellUpdatingEventHandler CellUpdating;

		/// <summary>
		/// Event that is raised when a cell is determining its style key in order to give the user a chance determine the style key at run-time.
		/// </summary>
		public event CellStyleRequestedEventHandler CellStyleKeyRequested;

		/// <summary>
		/// Protected method to raise CreateOrUpdateCell event 
		/// </summary>
		/// <param name="args"></param>
		protected void OnCreateOrUpdateCell(TemplateCellUpdatingEventArgs args)
		{
			if(this.CellUpdating != null)
			{
				this.CellUpdating(this, args);
			}
		}

		#region IExternalTemplateColumn Members

		void Infragistics.Controls.Grid.Implementation.IExternalTemplateColumn.RaiseCreateOrUpdate(Infragistics.Controls.Grid.Implementation.TemplateCellModel model, object cell)
		{
			TemplateCellInfo info = new TemplateCellInfo(model, this.Implementation.Grid);

			var gridCell = (Infragistics.Controls.Grid.Implementation.TemplateCell)cell;

			var args = new TemplateCellUpdatingEventArgs { CellInfo = info, Content = gridCell.Content };
			this.OnCreateOrUpdateCell(args);
		}

		string Infragistics.Controls.Grid.Implementation.IExternalTemplateColumn.ResolveStyleKey(string defaultKey, Infragistics.Controls.Grid.Implementation.CellPath path, Infragistics.Controls.Grid.Implementation.Grid grid, object resolvedValue)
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
		#endregion //IExternalTemplateColumn Members

		#endregion // TemplateColumn implementation on IExternalTemplateColumn

	}
}
