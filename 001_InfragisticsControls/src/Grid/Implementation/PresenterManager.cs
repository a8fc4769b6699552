

/*
 * Picks and builds the presenter, with its native cell, that fits a cell model's type, and stores
 * it on the model. Later calls for the same model return that same presenter.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class PresenterManager
    {
        Grid _grid;
		
        public PresenterManager(Grid grid)
        {
            this._grid = grid;
        }

        public ICellPresenter GetCellPresenter(CellModel model)
        {
            if (model.Presenter != null)
            {
                return model.Presenter;
            }

            // The type checks are separate ifs, so a model that passes more than one keeps the
            // presenter from the last match. A model of none of these types gets null.
            if (model is TextCellModel)
            {
                model.Presenter = new TextCellPresenter(new TextCell());
            }

            if (model is TextHeaderCellModel)
            {
                model.Presenter = new TextHeaderCellPresenter(new TextHeaderCell());
            }

            if (model is RowSeparatorModel)
            {
                model.Presenter = new RowSeparatorPresenter(new RowSeparatorCell());
            }

            if (model is NumericCellModel)
            {
                model.Presenter = new NumericCellPresenter(new NumericCell());
            }

            if (model is DateTimeCellModel)
            {
                model.Presenter = new DateTimeCellPresenter(new DateTimeCell());
            }

            if (model is ImageCellModel)
            {
                model.Presenter = new ImageCellPresenter(new ImageCell());
            }

            if (model is TemplateCellModel)
            {
                // Only the template presenters receive the grid, which they use to reach the
                // model's column.
                model.Presenter = new TemplateCellPresenter(new TemplateCell(), this._grid);
            }

            if (model is TemplateHeaderCellModel)
            {
                model.Presenter = new TemplateHeaderCellPresenter(new TemplateHeaderCell(), this._grid);
            }

            return model.Presenter;
        }
    }
}
