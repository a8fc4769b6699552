/*
 * Pushes a text header cell model onto the TextBlock of its TextHeaderCell. After the base update,
 * it maps model properties only when the content is dirty, and reassigns Text only when TextValue
 * itself is marked dirty.
 */
using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.Implementation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Infragistics.Controls.Grid
{
	internal class TextHeaderCellPresenter : CellPresenterBase
	{
		public TextHeaderCellPresenter(TextHeaderCell cell)
			: base(cell)
		{
		}

		protected override FrameworkElement Content { get { return this.TextCell.TextBlock; } }

		public TextHeaderCell TextCell { get { return (TextHeaderCell)Cell; } }

		protected override void ModelUpdatedOverride(CellModel model)
		{
			base.ModelUpdatedOverride(model);

			// The cast throws if a model of another type is passed, so this presenter must only
			// receive text header cell models.
			var textHeaderCellModel = (TextHeaderCellModel)model;

			if (model.IsContentDirty)
			{
				ContentCellModelHelper.PropertyMapper(textHeaderCellModel, this.TextCell.TextBlock, this.Cell);

				if (model.IsDirty("TextValue"))
				{
					this.TextCell.TextBlock.Text = textHeaderCellModel.TextValue;
				}
			}
		}
	}
}
