using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Grid;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
#if !SLTEMP
using Windows.UI.Xaml.Media.Animation;
#else
#endif

namespace Infragistics.Controls.Grid.Implementation
{
	internal class VisibilityEngine
	{
		#region Fields
		int _leftCol;
		int _rightCol;

		RowPath _topRow;
		RowPath _bottomRow;

		int _visibleRegionExpansion;
		#endregion Fields

		#region Properties 

        /// <summary>
        /// Gets if the header is a separate panel from the rest of the grid content. 
        /// </summary>
        /// <value>
        /// <b>True</b> if the header is a separate panel; otherwise, <b>false</b>. 
        /// </value>
		public bool HeaderIsSeparatePanel { get; internal set; }

        /// <summary>
        /// Gets or sets the amount of rows that are visible (virtualized into cells) outside of what has been scrolled. 
        /// </summary>
        /// <value>
        /// Number indicating the outside virtualized rows amount. 
        /// </value>
		public int VisibleRegionExpansion
		{
			get
			{
				return _visibleRegionExpansion;
			}
			set
			{
				_visibleRegionExpansion = value;
			}
		}
		#endregion Properties

		#region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="VisibilityEngine"/>.
        /// </summary>
		public VisibilityEngine()
		{
		}
		#endregion Constructor

		#region Methods

        /// <summary>
        /// Calculates the visibility engine's impact on the target grid. 
        /// </summary>
        /// <param name="controller">The grid to target.</param>
		public void Calculate(Grid controller)
		{
			this.Calculate(controller, controller.Model, controller.SpatialEngine, false);
		}

		public void Calculate(Grid controller, VisualModel model, SpatialEngine spatialEngine, bool forceRefresh)
		{
			Rect targetRegion = model.ActualVisibleRegion;
			if (targetRegion.IsEmpty)
				return;

			if (targetRegion.Width == 0 || targetRegion.Height == 0)
				return;

			if (model.Columns.Count == 0)
				return;

			if (controller.Adapter == null)
				return;

			CalculationParameters parameters = new CalculationParameters();
			parameters.Top = targetRegion.Top;
			parameters.Bottom = targetRegion.Bottom;
			parameters.Left = targetRegion.Left;
			parameters.Right = targetRegion.Right;

            // Bring in some cells beyond the visible area. 
			if (VisibleRegionExpansion > 0)
			{
				int expansion = VisibleRegionExpansion * controller.RowHeight;
				parameters.Top = Math.Max(parameters.Top - expansion, 0);
				parameters.Bottom = Math.Min(parameters.Bottom + expansion, model.AbsoluteHeight);
				parameters.Left = Math.Max(parameters.Left - expansion, 0);
				parameters.Right = Math.Min(parameters.Right + expansion, model.AbsoluteWidth);
			}

			parameters.Inset = controller.Inset;
			parameters.AdjustedLeft = Math.Max(parameters.Left, controller.Inset.Left);
			parameters.AdjustRight = Math.Min(parameters.Right, model.AbsoluteWidth - controller.Inset.Right);
			parameters.AdjustedMaxWidth = parameters.AdjustRight - parameters.AdjustedLeft;

			parameters.TopRow = spatialEngine.PositionToRow(parameters.Top, model);
			parameters.BottomRow = spatialEngine.PositionToRow(parameters.Bottom, model);
			parameters.LeftColumn = spatialEngine.PositionToColumn(parameters.Left, controller, model);
			parameters.RightColumn = spatialEngine.PositionToColumn(parameters.Right, controller, model);

			// Hidden columns now also get cell models in an animation to account for the animation since
			// we remove models if there are not included in the calculation.
			// This will set the min as lowest

			for (int i = 0; i < model.Columns.Count; i++)
			{
				if (model.Columns[i].State == ColumnStates.Hiding
					|| model.Columns[i].State == ColumnStates.Showing
					|| model.Columns[i].State == ColumnStates.Moving)
				{
					parameters.LeftColumn = Math.Min(parameters.LeftColumn, i);
					parameters.RightColumn = Math.Max(parameters.RightColumn, i);
				}
			}

			model.TopRow = parameters.TopRow;
			model.BottomRow = parameters.BottomRow;
			model.LeftColumn = parameters.LeftColumn;
			model.RightColumn = parameters.RightColumn;

			controller.OnVisibleRangeChanged();

			// Check if index is negative. This can happen if some other process has changed 
			// the visible rows (sorting or expanding group by rows which changes row count)
			// Since we should be done after we have changed visible row indexes this 
			// stage has no use. 
			if (parameters.LeftColumn == -1 | parameters.RightColumn == -1)
				return;

			// See if the visible range didn't change. 
			if (!forceRefresh
				&& _leftCol == parameters.LeftColumn
				&& _rightCol == parameters.RightColumn
				&& ReferenceEquals(_topRow, parameters.TopRow)
				&& ReferenceEquals(_bottomRow, parameters.BottomRow)
				)
			{
				return;
			}

			_leftCol = parameters.LeftColumn;
			_rightCol = parameters.RightColumn;
			_topRow = parameters.TopRow;
			_bottomRow = parameters.BottomRow;

			var layersController = controller.GridLayerController;

			this.HideNonVisibleModels(controller, model, parameters, layersController);
			this.CalculateHeaders(controller, model, parameters, layersController);

			parameters.Top += model.FixedRowHeight;

			if (_bottomRow.Row == -1)
				return;
			this.CalculateSections(controller, model, parameters);

			controller.EffectManager.ForceTickCells();
		}

		private void HideNonVisibleModels(Grid controller, VisualModel model, CalculationParameters parameters,
			GridLayerController layersController)
		{
			var topSection = this._topRow.Section;
			var bottomSection = this._bottomRow.Section;
			var topRow = this._topRow.Row;
			var bottomRow = this._bottomRow.Row;
			var leftColumn = this._leftCol;
			var rightColumn = this._rightCol;

			int cellSection = 0;
			int cellRow = 0;
			int cellColumn = 0;
			bool hideThis = false;
			bool isHeader = false;
			bool hasMoreRows = false;
			bool hasMoreColumns = false;
			bool isHeaderForStickyRow = false;

			foreach (var layer in model.GridLayers)
			{
				for (var i = 0; i < layer.KeyList.Count; i ++)
				{
					// Skip entries that were already removed
					if (!layer.RemovedList[i])
					{
						var path = layer.KeyList[i];
						hideThis = false;
						cellSection = path.Section;
						cellRow = path.Row;
						cellColumn = path.Column;
						var exemptColumnFromRangeTest = path.IsRowSeparator || path.IsSectionBoundingCell;
						isHeaderForStickyRow = path.IsHeaderCell;
						isHeader = path.IsHeaderCell;
						if (!exemptColumnFromRangeTest && (cellColumn < leftColumn || cellColumn > rightColumn))
						{
							hideThis = true;
						}
						else if (!isHeaderForStickyRow && (cellSection < topSection || cellSection > bottomSection)) // if it is a header paint for stick row do not do row range check
						{
							hideThis = true;
						}
						else if (!isHeader)
						{
							hasMoreRows = cellSection == topSection && cellRow < topRow;
							if (hasMoreRows)
								hideThis = true;

							hasMoreColumns = cellSection == bottomSection && cellRow > bottomRow;
							if (hasMoreColumns)
								hideThis = true;
						}

						if (hideThis)
							controller.GridLayerController.RemoveModel(path, model);
					}
				}
			}
		}

		private void CalculateSections(Grid controller, VisualModel model, CalculationParameters parameters)
		{
			RowPath topRow = parameters.TopRow;
			int bottomRowSection = parameters.BottomRow.Section;
			CellPath reusablePath = new CellPath(0, 0, 0);
			for (int sectionIndex = topRow.Section; sectionIndex <= bottomRowSection; sectionIndex++)
				CalculateSection(sectionIndex, controller, model, parameters, reusablePath);
		}

		private void CalculateSection(
			int sectionIndex,
			Grid controller,
			VisualModel model,
			CalculationParameters parameters,
			CellPath reusablePath)
		{
			RowPath topRow = parameters.TopRow;
			RowPath bottomRow = parameters.BottomRow;
			List<SectionInfo> sections = model.Sections;
			GridLayerController layersController = controller.GridLayerController;

			int bottomRowSection = bottomRow.Section;
			double startX = parameters.AdjustedLeft;

			double adjRight = parameters.AdjustRight;
			double maxWidthAdjusted = parameters.AdjustedMaxWidth;

			SectionInfo sectionInfo = sections[sectionIndex];

			int endIndex = sectionIndex == bottomRowSection ? bottomRow.Row : sectionInfo.RowCount - 1;

			// Account for bottommost section
			if (endIndex == RowPath.SECTION_FOOTER_ROW_INDEX)
				endIndex = sectionInfo.RowCount - 1;

			int startIndex = 0;
			if (topRow.Section == sectionIndex)
			{
				startIndex = topRow.Row == RowPath.SECTION_HEADER_ROW_INDEX ? 0 : topRow.Row;
			}

			if (startIndex == RowPath.SECTION_FOOTER_ROW_INDEX)
			{
				var path = new CellPath(0, sectionIndex, RowPath.SECTION_FOOTER_ROW_INDEX);
				this.UpdateSectionVisual(
					path,
					model,
					startX,
					sectionInfo.Offset + sectionInfo.ResolveTotalHeight() - sectionInfo.FooterHeight,
					maxWidthAdjusted,
					sectionIndex,
					false,
					controller);
				reusablePath.Section = sectionIndex;
				reusablePath.Row = RowPath.SECTION_FOOTER_ROW_INDEX;
				reusablePath.Column = 0;
				return;
			}
			// Top header
			if (sectionInfo.HeaderHeight > 0)
			{
				this.CalculateSectionHeader(sectionIndex, controller, model, parameters, reusablePath, topRow, sectionInfo, startIndex);
			}

			// Bottom footer
			if (sectionInfo.FooterHeight > 0)
			{
				this.CalculateSectionFooter(sectionIndex, controller, model, parameters, reusablePath, layersController, bottomRowSection, sectionInfo);
			}

			// main rows
			reusablePath.Section = sectionIndex;
			for (int rowIndex = startIndex; rowIndex <= endIndex; rowIndex++)
			{
				this.CalculateRow(sectionIndex, controller, model, parameters, reusablePath,
					layersController, sectionInfo, rowIndex);
			}
		}

		private void CalculateRow(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, 
			CellPath reusablePath, GridLayerController layersController, SectionInfo sectionInfo, int rowIndex)
		{
			reusablePath.Row = rowIndex;
			List<ColumnInfo> columns = model.Columns;

			int startColumn = parameters.LeftColumn;
			int endColumn = parameters.RightColumn;

			double startX = parameters.AdjustedLeft;

			double adjRight = parameters.AdjustRight;
			double maxWidthAdjusted = parameters.AdjustedMaxWidth;

			int rowSeparatorHeight = sectionInfo.RowSeparatorHeight;

			// main cells
			for (int columnIndex = startColumn; columnIndex <= endColumn; columnIndex++)
			{
				var column = columns[columnIndex];
				reusablePath.Column = column.Index;
				reusablePath.FixedPosition = column.Position;

				this.UpdateCellModel(column, (CellPath)reusablePath.Clone(), model, parameters.Left, parameters.Right, controller);
			}

			if (rowSeparatorHeight > 0)
			{
				reusablePath.Column = -300;

				this.UpdateSeparatorVisual(parameters, new CellPath(-300, sectionIndex, rowIndex), model, startX, maxWidthAdjusted, sectionInfo.RowSeparatorHeight, controller);
			}
		}

		private void CalculateSectionHeader(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath, RowPath topRow, SectionInfo sectionInfo, int startIndex)
		{
			double startX = parameters.AdjustedLeft;
			double adjRight = parameters.AdjustRight;
			double maxWidthAdjusted = parameters.AdjustedMaxWidth;

			reusablePath.Section = sectionIndex;
			reusablePath.Row = RowPath.SECTION_HEADER_ROW_INDEX;
			reusablePath.Column = 0;
            
			var path = new CellPath(reusablePath.Column, reusablePath.Section, reusablePath.Row);

			if (sectionIndex == topRow.Section)
			{
				if (startIndex == sectionInfo.RowCount - 1)
				{
					// pin the section header to the bottom of the row if we have scrolled to the bottom of the row
					int rowHeight = sectionInfo.ResolveFullHeightForRow(startIndex);
					int rowOffset = sectionInfo.GetOffsetForRow(startIndex) +
						sectionInfo.Offset +
						rowHeight -
						sectionInfo.HeaderHeight;

					this.UpdateSectionVisual(
										path,
										model,
										startX,
										Math.Min(rowOffset, parameters.Top),
										maxWidthAdjusted,
										sectionIndex,
										true,
										true,
										controller);
				}
				else
				{
					this.UpdateSectionVisual(
										path,
										model,
										startX,
										Math.Max(sectionInfo.Offset, parameters.Top - controller.Inset.Top),
										maxWidthAdjusted,
										sectionIndex,
										true,
										true,
										controller);
				}
			}
			else
			{
				this.UpdateSectionVisual(
									path,
									model,
									startX,
									sectionInfo.Offset,
									maxWidthAdjusted,
									sectionIndex,
									true,
									controller);
			}
		}

		private void CalculateSectionFooter(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath, GridLayerController layersController, int bottomRowSection, SectionInfo sectionInfo)
		{
			double startX = parameters.AdjustedLeft;
			double adjRight = parameters.AdjustRight;
			double maxWidthAdjusted = parameters.AdjustedMaxWidth;

			reusablePath.Section = sectionIndex;
			reusablePath.Row = RowPath.SECTION_FOOTER_ROW_INDEX;
			reusablePath.Column = 0;

			CellPath path = new CellPath(reusablePath.Column, reusablePath.Section, reusablePath.Row);

			int offsetTop = sectionInfo.Offset + sectionInfo.ResolveTotalHeight() - sectionInfo.FooterHeight;
			
			double offsetTopMin = offsetTop;

			if (sectionIndex == bottomRowSection)
			{
				offsetTopMin = parameters.Bottom - sectionInfo.FooterHeight;
				if (offsetTopMin < sectionInfo.Offset + sectionInfo.HeaderHeight)
					offsetTopMin = sectionInfo.Offset + sectionInfo.HeaderHeight;
				UpdateSectionVisual(path, model, startX, Math.Min(offsetTop, offsetTopMin), maxWidthAdjusted, sectionIndex, false, true, controller);
			}
			else
			{
				UpdateSectionVisual(path, model, startX, Math.Min(offsetTop, offsetTopMin), maxWidthAdjusted, sectionIndex, false, controller);
			}
		}

		private void CalculateHeaders(Grid controller, VisualModel model, CalculationParameters parameters, GridLayerController layersController)
		{
			int startColumn = parameters.LeftColumn;
			int endColumn = parameters.RightColumn;
			List<ColumnInfo> columns = model.Columns;
			Thickness inset = controller.Inset;
			double canvasTop = inset.Top;
         
			if (model.FullHeaderHeight > 0)
			{
				double headerTop = Math.Max(parameters.Top, canvasTop);
				model.HeaderIsSeparatePanel = HeaderIsSeparatePanel;

				if (HeaderIsSeparatePanel)
					headerTop = canvasTop;

				for (int columnIndex = startColumn; columnIndex <= endColumn; columnIndex++)
				{
					var column = columns[columnIndex];
                    CellPath path = new CellPath(column.Index, -100, -100);
					
					path.FixedPosition = column.Position;
					
                    this.UpdateHeaderVisual(path, model, headerTop, controller);
				}

				if (model.HeaderRowSeparatorHeight > 0)
				{
                    var path = new CellPath(-300, -100, -100);

					this.UpdateSeparatorVisual(parameters, path, model, parameters.AdjustedLeft, 
						parameters.AdjustedMaxWidth, model.HeaderRowSeparatorHeight, controller);
				}
			}
		}

		private void PrepareModel(Grid controller, VisualModel model, CellPath path, GridLayer desiredLayer, ModelTypes modelType, double left, double top, double width, double height)
		{
			controller.GridLayerController.EnsureModelReady(
				path,
				controller,
				model,
				desiredLayer,
				modelType);

			var cellElement = controller.GridLayerController.GetModel(path, model);

			controller.GridLayerController.PositionModel(cellElement, model, left, top, width, height);
		}

		private void UpdateCellModel(ColumnInfo column, CellPath path, VisualModel model, 
			double leftEdge, double rightEdge, Grid controller)
		{
			int xPos = 0;
			int width = 0;
			var layer = model.ContentLayer;

			var fixedPosition = path.FixedPosition;
            
			var spacingEngine = controller.SpatialEngine;

            // main column 
            if (fixedPosition == FixedCellPositions.None)
			{
				xPos = (int)spacingEngine.GetColumnOffset(path.Column, controller, model);
				width = model.Columns[path.Column].ActualWidth;

				if (model.Columns[path.Column].State == ColumnStates.Showing
				 || model.Columns[path.Column].State == ColumnStates.Hiding
				  || model.Columns[path.Column].State == ColumnStates.Hidden)
				{
					layer = model.SubContentLayer;
				}
				if (model.Columns[path.Column].State == ColumnStates.Moving)
					layer = model.SuperContentLayer;
			}

            // fixed left
            if (fixedPosition == FixedCellPositions.Left)
			{
				xPos = (int)controller.SpatialEngine.GetFixedLeftColumnOffset(
					path.Column,
					leftEdge,
					controller,
					model);

				layer = model.FixedLayer;
				width = model.FixedLeftColumns[path.Column].ActualWidth;
			}

            // fixed right
            if (fixedPosition == FixedCellPositions.Right)
			{
				xPos = (int)controller.SpatialEngine.GetFixedRightColumnOffset(
					path.Column,
					rightEdge,
					controller,
					model);

				layer = model.FixedLayer;
				width = model.FixedRightColumns[path.Column].ActualWidth;
			}

			SectionInfo currentSection = model.Sections[path.Section];
			this.PrepareModel(
						controller,
						model,
						path,
						layer,
						ModelTypes.Cell,
						xPos,
						currentSection.GetOffsetForRow(path.Row) + currentSection.Offset,
						width,
						currentSection.GetHeightForRow(path.Row));
		}

		private void UpdateFixedLeftHeaderVisual(
			CellPath path,
			VisualModel model,
			double top,
			double leftEdge,
			Grid controller)
		{
			int xPos = (int)controller.SpatialEngine.GetFixedLeftColumnOffset(
				path.Column,
				(int)leftEdge,
				controller,
				model);
            
			this.PrepareModel(
				 controller,
				 model,
				 path,
				 model.FixedHeaderLayer,
				 ModelTypes.ColumnHeader,
				 xPos,
				 top,
				 model.FixedLeftColumns[path.Column].ActualWidth,
				 model.FullHeaderHeight);
		}

		private void UpdateFixedRightHeaderVisual(
			CellPath path,
			VisualModel model,
			double top,
			double rightEdge,
			Grid controller)
		{
			int xPos = (int)controller.SpatialEngine.GetFixedRightColumnOffset(
				path.Column,
				(int)rightEdge,
				controller,
				model);

			this.PrepareModel(
				 controller,
				 model,
				 path,
				 model.FixedHeaderLayer,
				 ModelTypes.ColumnHeader,
				 xPos,
				 top,
				 model.FixedRightColumns[path.Column].ActualWidth,
				 model.FullHeaderHeight);

		}

		private void UpdateHeaderVisual(CellPath path, VisualModel model, double top, Grid controller)
		{
			GridLayer layer = model.HeaderLayer;
			if (model.Columns[path.Column].State == ColumnStates.Showing
				 || model.Columns[path.Column].State == ColumnStates.Hiding
				 || model.Columns[path.Column].State == ColumnStates.Hidden)
			{
				layer = model.SubHeaderLayer;
			}
			if (model.Columns[path.Column].State == ColumnStates.Moving)
				layer = model.SuperHeaderLayer;

			this.PrepareModel(
				controller,
				model,
				path,
				layer,
				ModelTypes.ColumnHeader,
				controller.SpatialEngine.GetColumnOffset(path.Column, controller, model), top, model.Columns[path.Column].ActualWidth, model.HeaderHeight);
		}

		private void UpdateSectionVisual(CellPath path, VisualModel model, double x, double y, double width, int section, bool isHeader, Grid controller)
		{
			this.UpdateSectionVisual(path, model, x, y, width, section, isHeader, false, controller);
		}

		private void UpdateSectionVisual(CellPath path, VisualModel model, double x, double y, double width,
			int section, bool isHeader, bool bringToFront, Grid controller)
		{
			var height = isHeader ? model.Sections[section].HeaderHeight : model.Sections[section].FooterHeight;
			var type = ModelTypes.SectionFooter;
			var layer = model.ContentLayer;
			if (isHeader)
			{
				type = ModelTypes.SectionHeader;
			}
			if (bringToFront)
			{
				layer = model.DecoratorLayer;
			}

			this.PrepareModel(
				controller,
				model,
				path,
				layer,
				type,
				x,
				y,
				width,
				height);
		}

		private void UpdateSeparatorVisual(CalculationParameters parameters, CellPath path, VisualModel model, double left, double width, double height, Grid controller)
		{
			int yPos = 0;
			var layer = model.DecoratorLayer;
			if (path.IsHeaderCell)
			{
				yPos = (int)parameters.Top + model.HeaderHeight;
				if (this.HeaderIsSeparatePanel)
				{
					yPos = (int)parameters.Inset.Top + model.HeaderHeight;
				}
				layer = model.HeaderDecoratorLayer;
			}
			else
			{
                var section = model.Sections[path.Section];
				yPos = section.ResolveFullHeightForRow(path.Row)
                    + section.GetOffsetForRow(path.Row)
					+ section.Offset
                    - section.RowSeparatorHeight;
			}

			this.PrepareModel(
				controller,
				model,
				path,
				layer,
				ModelTypes.RowSeparator,
				left,
				yPos,
				width,
				height);
		}

		#endregion
	}
}
