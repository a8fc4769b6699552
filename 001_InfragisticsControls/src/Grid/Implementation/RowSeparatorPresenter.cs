/*
 * Presents a row separator model by treating the whole cell as its content. It adds no update
 * handling beyond the base presenter.
 */
using Infragistics.Controls.Grid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class RowSeparatorPresenter : CellPresenterBase
    {
		public RowSeparatorPresenter(RowSeparatorCell cell)
            : base(cell)
        {
        }


        protected override FrameworkElement Content
        {
            get { return this.Cell; }
        }
    }
}
