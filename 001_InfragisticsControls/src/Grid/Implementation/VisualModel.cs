/*
 * Holds the grid's current visual layout: the visible region and overall sizes, the list of
 * sections, and three column groups (scrolling, fixed left, fixed right), each paired with a
 * UniqueID-to-position dictionary. It also holds per-column spacer collections, ten named
 * GridLayer maps from CellPath to CellModel, and a separate hidden layer. The layer setters keep
 * GridLayers, the ordered list that GetCellsForColumn walks, in step with the current layers.
 * Columns go in through the Add methods so lists and dictionaries stay aligned, ResetColumns and
 * Reset clear them, and Export copies sizes and most layers into a VisualModelExport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Grid.ExportData;
using Windows.Foundation;
using Windows.UI.Xaml.Media.Animation;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class VisualModel
    {
        public Rect ActualVisibleRegion
        {
            get;
            set;
        }
        /// <summary>
        /// The edges and size are cast to int, which truncates toward zero, so 12.7 becomes 12 and
        /// -3.5 becomes -3. Export copies these truncated values.
        /// </summary>
        public double Top => (int)ActualVisibleRegion.Top;
        public double Left => (int)ActualVisibleRegion.Left;
        public double Right => (int)ActualVisibleRegion.Right;
        public double Height => (int)ActualVisibleRegion.Height;
        public double Width => (int)ActualVisibleRegion.Width;

        /// <summary>
        /// Holds one spacer collection per column position, matched to Columns by index; the
        /// Spacers getter grows it on demand.
        /// </summary>
        private List<GridColumnSpacerCollection> _spacers = new List<GridColumnSpacerCollection>();
        private GridLayer _subContentLayer;
        public int AbsoluteWidth
        {
            get;
            set;
        }
        public int AbsoluteHeight
        {
            get;
            set;
        }
        public int FullHeaderHeight
        {
            get;
            set;
        }
        public int HeaderHeight
        {
            get;
            set;
        }
        public int HeaderRowSeparatorHeight
        {
            get;
            set;
        }
        public int FixedRowHeight
        {
            get;
            set;
        }
        public int FixedColumnWidthLeft
        {
            get;
            set;
        }
        public int FixedColumnWidthRight
        {
            get;
            set;
        }
        public int ColumnSpacing
        {
            get;
            set;
        }
        public int SeparatorLeft
        {
            get;
            set;
        }
        public int SeparatorRight
        {
            get;
            set;
        }

        /// <summary>
        /// Each layer setter rebuilds GridLayers, so a layer swapped in here is seen by
        /// GetCellsForColumn on its next call.
        /// </summary>
        public GridLayer SubContentLayer
        {
            get
            {
                return _subContentLayer;
            }
            set
            {
                _subContentLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _contentLayer;
        public GridLayer ContentLayer
        {
            get
            {
                return _contentLayer;
            }
            set
            {
                _contentLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _superContentLayer;
        public GridLayer SuperContentLayer
        {
            get
            {
                return _superContentLayer;
            }
            set
            {
                _superContentLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _fixedLayer;
        public GridLayer FixedLayer
        {
            get
            {
                return _fixedLayer;
            }
            set
            {
                _fixedLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _decoratorLayer;
        public GridLayer DecoratorLayer
        {
            get
            {
                return _decoratorLayer;
            }
            set
            {
                _decoratorLayer = value;
                UpdateLayerOrder();
            }
        }

        private GridLayer _subHeaderLayer;
        public GridLayer SubHeaderLayer
        {
            get
            {
                return _subHeaderLayer;
            }
            set
            {
                _subHeaderLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _headerLayer;
        public GridLayer HeaderLayer
        {
            get
            {
                return _headerLayer;
            }
            set
            {
                _headerLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _headerDecoratorLayer;
        public GridLayer HeaderDecoratorLayer
        {
            get
            {
                return _headerDecoratorLayer;
            }
            set
            {
                _headerDecoratorLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _superHeaderLayer;
        public GridLayer SuperHeaderLayer
        {
            get
            {
                return _superHeaderLayer;
            }
            set
            {
                _superHeaderLayer = value;
                UpdateLayerOrder();
            }
        }
        private GridLayer _fixedHeaderLayer;
        public GridLayer FixedHeaderLayer
        {
            get
            {
                return _fixedHeaderLayer;
            }
            set
            {
                _fixedHeaderLayer = value;
                UpdateLayerOrder();
            }
        }

        /// <summary>
        /// Maps a path to several cell models rather than one. It is not part of GridLayers, so
        /// GetCellsForColumn, Reset and Export leave it untouched, and its setter does not reorder
        /// layers.
        /// </summary>
        private FastIterationDictionary<CellPath, List<CellModel>> _hiddenLayer;
        public FastIterationDictionary<CellPath, List<CellModel>> HiddenLayer
        {
            get
            {
                return _hiddenLayer;
            }
            set
            {
                _hiddenLayer = value;
            }
        }
        public List<SectionInfo> Sections
        {
            get;
            set;
        }
        public List<ColumnInfo> FixedLeftColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Maps a column's UniqueID to its position in FixedLeftColumns, and AddFixedLeftColumn
        /// keeps the two in step. ColumnIndexes and FixedRightColumnIndexes do the same for their
        /// own lists.
        /// </summary>
        public Dictionary<long, int> FixedLeftColumnIndexes
        {
            get;
            set;
        }
        public List<ColumnInfo> FixedRightColumns
        {
            get;
            set;
        }
        public Dictionary<long, int> FixedRightColumnIndexes
        {
            get;
            set;
        }
        public List<ColumnInfo> Columns
        {
            get;
            set;
        }
        public bool IsPlaceholderContentNeeded { get; set; }

        /// <summary>
        /// Pads the list with empty collections until there is one per entry in Columns, so callers
        /// can index by column position. It never shrinks, and a list assigned through the setter
        /// is padded the same way on its next read.
        /// </summary>
        public List<GridColumnSpacerCollection> Spacers
        {
            get
            {
                while (_spacers.Count < Columns.Count)
                {
                    _spacers.Add(new GridColumnSpacerCollection());
                }
                return _spacers;
            }
            set
            {
                _spacers = value;
            }
        }


        public Dictionary<long, int> ColumnIndexes
        {
            get;
            set;
        }
        public RowPath TopRow
        {
            get;
            set;
        }
        public RowPath BottomRow
        {
            get;
            set;
        }
        /// <summary>
        /// True only when both rows are set and both Row values are zero or more.
        /// </summary>
        public bool IsRangeValid()
        {
            if (TopRow != null && BottomRow != null && TopRow.Row >= 0 && BottomRow.Row >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks in the scrolling columns first, then the fixed left group, then the fixed right
        /// group, and returns null when no group holds the id.
        /// </summary>
        public ColumnInfo GetColumnById(long uniqueId)
        {
            if (ColumnIndexes.ContainsKey(uniqueId))
            {
                return Columns[ColumnIndexes[uniqueId]];
            }
            else if (FixedLeftColumnIndexes.ContainsKey(uniqueId))
            {
                return FixedLeftColumns[FixedLeftColumnIndexes[uniqueId]];
            }
            else if (FixedRightColumnIndexes.ContainsKey(uniqueId))
            {
                return FixedRightColumns[FixedRightColumnIndexes[uniqueId]];
            }
            return null;
        }

        /// <summary>
        /// Records the column's list position under its UniqueID, and Dictionary.Add throws if that
        /// id is already in this group. There is no way to remove a single column, so ResetColumns
        /// clears each list and its index together.
        /// </summary>
        public void AddColumn(ColumnInfo column)
        {
            Columns.Add(column);
            ColumnIndexes.Add(column.UniqueID, Columns.Count - 1);
        }
        public void AddFixedLeftColumn(ColumnInfo column)
        {
            FixedLeftColumns.Add(column);
            FixedLeftColumnIndexes.Add(column.UniqueID, FixedLeftColumns.Count - 1);

        }
        public void AddFixedRightColumn(ColumnInfo column)
        {
            FixedRightColumns.Add(column);
            FixedRightColumnIndexes.Add(column.UniqueID, FixedRightColumns.Count - 1);
        }

        /// <summary>
        /// Layers are assigned through their backing fields, which skips the setters, so
        /// UpdateLayerOrder runs once after all ten exist. The hidden layer is created here but
        /// kept out of that order.
        /// </summary>
        public VisualModel()
        {
            ActualVisibleRegion = Rect.Empty;

            _subContentLayer = new GridLayer("SubContentLayer");
            _contentLayer = new GridLayer("ContentLayer");
            _superContentLayer = new GridLayer("SuperContentLayer");
            _fixedLayer = new GridLayer("FixedLayer");
            _decoratorLayer = new GridLayer("DecoratorLayer");

            _subHeaderLayer = new GridLayer("SubHeaderLayer");
            _headerLayer = new GridLayer("HeaderLayer");
            _headerDecoratorLayer = new GridLayer("HeaderDecoratorLayer");
            _superHeaderLayer = new GridLayer("SuperHeaderLayer");
            _fixedHeaderLayer = new GridLayer("FixedHeaderLayer");
            _hiddenLayer = new FastIterationDictionary<CellPath, List<CellModel>>();

            UpdateLayerOrder();



            Sections = new List<SectionInfo>();
            Columns = new List<ColumnInfo>();

            ColumnIndexes = new Dictionary<long, int>();

            FixedRightColumns = new List<ColumnInfo>();
            FixedRightColumnIndexes = new Dictionary<long, int>();

            FixedLeftColumns = new List<ColumnInfo>();
            FixedLeftColumnIndexes = new Dictionary<long, int>();

        }
        #region GridLayers
        List<GridLayer> _gridLayers;
        /// <summary>
        /// Builds a new list each time, so a GridLayers list fetched earlier still holds the old
        /// layers. Content layers come before header layers, with DecoratorLayer ahead of
        /// FixedLayer.
        /// </summary>
        private void UpdateLayerOrder()
        {
            _gridLayers = new List<GridLayer>();
            _gridLayers.Add(SubContentLayer);
            _gridLayers.Add(ContentLayer);
            _gridLayers.Add(SuperContentLayer);
            _gridLayers.Add(DecoratorLayer);
            _gridLayers.Add(FixedLayer);
            _gridLayers.Add(SubHeaderLayer);
            _gridLayers.Add(HeaderLayer);
            _gridLayers.Add(HeaderDecoratorLayer);
            _gridLayers.Add(SuperHeaderLayer);
            _gridLayers.Add(FixedHeaderLayer);
        }
        public List<GridLayer> GridLayers
        {
            get
            {
                return _gridLayers;
            }
        }

        #endregion // GridLayers

        #region Reset
        /// <summary>
        /// Clears each column list together with its index dictionary and leaves the spacers in
        /// place.
        /// </summary>
        public void ResetColumns()
        {
            Columns.Clear();
            ColumnIndexes.Clear();
            FixedLeftColumns.Clear();
            FixedLeftColumnIndexes.Clear();
            FixedRightColumns.Clear();
            FixedRightColumnIndexes.Clear();
        }
        /// <summary>
        /// Clears columns and sections, but only the Content, Fixed, Decorator, Header and
        /// FixedHeader layers. The sub and super layers, HeaderDecoratorLayer, HiddenLayer and
        /// spacers keep their entries.
        /// </summary>
        public void Reset()
        {
            ResetColumns();

            Sections.Clear();

            ContentLayer.Clear();
            FixedLayer.Clear();
            DecoratorLayer.Clear();

            HeaderLayer.Clear();
            FixedHeaderLayer.Clear();
        }
        #endregion // Reset

        #region CreateExport
        /// <summary>
        /// Copies the region into a new Rect, along with the sizes and the truncated Top, Left,
        /// Height and Width. Only seven layers are exported; SuperContentLayer, SubHeaderLayer and
        /// SuperHeaderLayer are not. The export's UpdateLayerOrder runs last, after its layers are
        /// set.
        /// </summary>
        internal VisualModelExport Export()
        {
            VisualModelExport e = new VisualModelExport();
            e.ActualVisibleRegion = new Rect(ActualVisibleRegion.X, ActualVisibleRegion.Y, ActualVisibleRegion.Width,
                ActualVisibleRegion.Height);
            e.AbsoluteWidth = AbsoluteWidth;
            e.AbsoluteHeight = AbsoluteHeight;

            e.HeaderHeight = HeaderHeight;
            e.FullHeaderHeight = FullHeaderHeight;
            e.FixedRowHeight = FixedRowHeight;
            e.FixedColumnWidthLeft = FixedColumnWidthLeft;
            e.FixedColumnWidthRight = FixedColumnWidthRight;
            e.ColumnSpacing = ColumnSpacing;
            e.SeparatorLeft = SeparatorLeft;
            e.SeparatorRight = SeparatorRight;
            e.Top = Top;
            e.Left = Left;
            e.Height = Height;
            e.Width = Width;

            e.SubContentLayer = CreateGridLayerExport(this.SubContentLayer);
            e.ContentLayer = CreateGridLayerExport(this.ContentLayer);
            e.DecoratorLayer = CreateGridLayerExport(this.DecoratorLayer);
            e.FixedLayer = CreateGridLayerExport(this.FixedLayer);

            e.HeaderLayer = CreateGridLayerExport(this.HeaderLayer);
            e.HeaderDecoratorLayer = CreateGridLayerExport(this.HeaderDecoratorLayer);

            e.FixedHeaderLayer = CreateGridLayerExport(this.FixedHeaderLayer);

            e.UpdateLayerOrder();
            return e;
        }
        /// <summary>
        /// Exports each cell model in turn. When HeaderIsSeparatePanel is set, only cells of
        /// HeaderLayer itself, matched by reference, are shifted down by Top; a Top of 40 moves a
        /// cell at Y 0 to Y 40.
        /// </summary>
        private GridLayerExport CreateGridLayerExport(GridLayer gridLayer)
        {
            GridLayerExport export = new GridLayerExport(gridLayer.Name);

            var isHeader = gridLayer == HeaderLayer;
            foreach (CellModel model in gridLayer.Values)
            {
                var modelExport = model.CreateModelExport(null);
                if (this.HeaderIsSeparatePanel && isHeader)
                {
                    modelExport.Y += Top;
                }
                export.Add(modelExport);
            }
            return export;
        }
        #endregion // CreateExport

        public int LeftColumn { get; set; }

        public int RightColumn { get; set; }

        /// <summary>
        /// Within this class only CreateGridLayerExport reads this value, and it can be set only
        /// from inside the assembly.
        /// </summary>
        public bool HeaderIsSeparatePanel
        {
            get;
            internal set;
        }


        #region Spacers
        /// <summary>
        /// Starts ActualWidth and StartWidth at the same value and files the spacer under the given
        /// column position. Spacers is padded to Columns.Count first, so an index past the padded
        /// count throws.
        /// </summary>
        public GridColumnSpacer CreateSpacer(int index, ColumnInfo column, double actualWidth, bool isStar, bool isRight)
        {
            var spacer = new GridColumnSpacer();

            spacer.ActualWidth = actualWidth;
            spacer.StartWidth = actualWidth;
            spacer.IsStar = isStar;
            spacer.OwningColumnId = column.UniqueID;
            spacer.IsRight = isRight;
            Spacers[index].Add(spacer);

            return spacer;
        }

        /// <summary>
        /// Scans every column's collection, not only the owner's, and removes each entry with the
        /// same UniqueId. Walking each collection backward keeps RemoveAt from skipping the item
        /// after a removal.
        /// </summary>
        public void RemoveSpacer(GridColumnSpacer spacer)
        {

            var spacers = Spacers;
            for (var j = 0; j < spacers.Count; j++)
            {
                var collection = spacers[j];
                for (var i = collection.Count - 1; i >= 0; i--)
                {
                    if (collection[i].UniqueId == spacer.UniqueId)
                    {
                        collection.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on OwningColumnId across all collections; the backward walk returns each
        /// collection's matches in reverse order.
        /// </summary>
        public List<GridColumnSpacer> GetSpacersForColumn(ColumnInfo column)
        {
            var retSpacers = new List<GridColumnSpacer>();

            var spacers = Spacers;
            for (var j = 0; j < spacers.Count; j++)
            {
                var collection = spacers[j];
                for (var i = collection.Count - 1; i >= 0; i--)
                {
                    if (collection[i].OwningColumnId == column.UniqueID)
                    {
                        retSpacers.Add(collection[i]);
                    }
                }
            }
            return retSpacers;
        }

        #endregion // Spacers



        /// <summary>
        /// Walks the parallel key, removed-flag and value lists of each layer in GridLayers order
        /// and skips entries flagged as removed. Cells match on column index and fixed position
        /// rather than UniqueID, so the result follows the column's current Index and Position.
        /// HiddenLayer is not searched.
        /// </summary>
        public List<CellModel> GetCellsForColumn(ColumnInfo col)
        {
            var list = new List<CellModel>();
            for (var i = 0; i < GridLayers.Count; i++)
            {
                var layer = GridLayers[i];
                for (var j = 0; j < layer.KeyList.Count; j++)
                {
                    if (layer.RemovedList[j] == true)
                    {
                        continue;
                    }
                    CellModel model = layer.ValueList[j];

                    if (model.Path.Column == col.Index && model.Path.FixedPosition == col.Position)
                    {
                        list.Add(model);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Sums RowCount over all sections without counting header and footer rows, so two sections
        /// of 10 and 5 rows give 15.
        /// </summary>
        public int GetRowCount()
        {
            var count = 0;
            for (var i = 0; i < Sections.Count; i++)
            {
                count += Sections[i].RowCount;
            }
            return count;
        }
    }
}
