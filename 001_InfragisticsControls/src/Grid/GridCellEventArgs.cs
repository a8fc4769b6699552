using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid
{
	/// <summary>
	/// Args used to inform the user about a cell of the grid, giving access to the information of that cell.
	/// </summary>
	public class GridCellEventArgs
	{
		private Infragistics.Controls.Grid.Implementation.GridCellEventArgs _inner;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="inner"></param>
		internal GridCellEventArgs(Infragistics.Controls.Grid.Implementation.GridCellEventArgs inner)
		{
			this._inner = inner;
		}

		private CellInfo _info;
		/// <summary>
		///  Gets the CellInfo for the cell.
		/// </summary>
		public CellInfo CellInfo
		{
			get
			{
				if (this._info == null)
				{
					if (this._inner.CellModel is Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)
						this._info = new TemplateHeaderCellInfo((Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)this._inner.CellModel, this._inner.Grid);
					else
						this._info = new CellInfo(this._inner.CellModel, this._inner.Grid);
				}
				return this._info;
			}
		}
	}
}
