/*
 * Runs all grid animations from a frame callback. Effects are registered per column, spacer, row,
 * cells of a row, cells of a column or single cell. Each one is stamped with its target and start
 * time, and any earlier effect on the same target with a matching intent is cancelled. A
 * registration made while idle sets up ticking with NormalTick as the callback. Each unthrottled
 * Tick advances all six kinds, removes and notifies the finished ones after each pass, and
 * requests another frame until every list is empty. GridLayerController owns the cell models that
 * cell effects receive: it places models into layers, moves them between layers, and parks removed
 * ones in the hidden layer and a recycling pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Controls;

namespace Infragistics.Controls.Grid.Implementation
{ 
	internal class GridEffectManager
	{
		private ITickProvider _tickProvider;
		private bool _isTicking;
		protected ITickProvider TickProvider { get { return _tickProvider; } }

		/// <summary>
		/// There is one list per effect kind. An effect is keyed by column id, spacer id, row path
		/// or cell path depending on its kind, and ticking stops only when all six lists are empty.
		/// </summary>
		private List<ColumnEffect> _columnEffects = new List<ColumnEffect>();
		private List<ColumnCellsEffect> _columnCellsEffects = new List<ColumnCellsEffect>();
		private List<RowEffect> _rowEffects = new List<RowEffect>();
		private List<RowCellsEffect> _rowCellsEffects = new List<RowCellsEffect>();
		private List<CellEffect> _cellEffects = new List<CellEffect>();
		private List<SpacerEffect> _spacerEffects = new List<SpacerEffect>();

        /// <summary>
        /// Millisecond timestamp that Tick throttles against. Its starting value of -30 lies far
        /// below any real clock reading, so the first tick is never skipped.
        /// </summary>
        private long lastRenderTime = -30;

		/// <summary>
		/// Handle returned by SetupTicking, or -1 while no ticking session exists. EnsureTicking
		/// and TeardownTicking switch between the two states.
		/// </summary>
		private int _tickId = -1;

		public GridEffectManager(ITickProvider tickProvider, Grid owner)
		{
			this._tickProvider = tickProvider;
			this.Owner = owner;
		}

        /// <summary>
        /// Forwards a row insertion to every row-cells effect and every row effect, so each one can
        /// shift its stored path.
        /// </summary>
        public void OnRowInsertedAt(RowPath row)
        {
            for (int j = 0; j < _rowCellsEffects.Count; j++)
            {
                _rowCellsEffects[j].OnRowInsertedAt(row);
            }

            for (int j = 0; j < _rowEffects.Count; j++)
            {
                _rowEffects[j].OnRowInsertedAt(row);
            }
        }

        /// <summary>
        /// Forwards a removed row in the same way as OnRowInsertedAt.
        /// </summary>
        public void OnRowRemovedAt(RowPath row)
        {
            for (int j = 0; j < _rowCellsEffects.Count; j++)
            {
                _rowCellsEffects[j].OnRowRemovedAt(row);
            }

            for (int j = 0; j < _rowEffects.Count; j++)
            {
                _rowEffects[j].OnRowRemovedAt(row);
            }
        }

        public Grid Owner
        {
            get;
            set;
        }

        /// <summary>
        /// Frame callback registered by EnsureTicking. The column-effect count is taken before Tick
        /// because Tick may remove finished column effects. If any existed, column widths are
        /// invalidated for the current available width, truncated to int, and column effects are
        /// ticked once more. Then visibility is recalculated and the model is re-rendered.
        /// </summary>
        private void NormalTick()
        {
            bool columnsHaveEffects = _columnEffects.Count > 0;
            this.Tick(false);

            if (columnsHaveEffects)
            {
                Owner.SpatialEngine.InvalidateColumnWidths(Owner, Owner.Model, (int)Owner.AvailableWidth);
                ForceTickColumns();
            }

            Owner.RenderingEngine.InvalidateVisibility( delegate
                {
                    Owner.VisibilityEngine.Calculate(Owner);
               }
               );
            
            Owner.RenderingEngine.Refresh(Owner.Model, false);
        }

        /// <summary>
        /// Ticks only column effects at the current time. It reports whether any column effects
        /// were registered before the tick, not whether they finished; finished ones are removed
        /// inside TickColumnEffects.
        /// </summary>
        public bool ForceTickColumns()
        {
            bool columnsHaveEffects = _columnEffects.Count > 0;
            long time = GetCurrentTime();
            VisualModel model = Owner.Model;
            GridLayerController controller = Owner.GridLayerController;
            
            this.TickColumnEffects(time, model, controller);

            return columnsHaveEffects;
        }

        /// <summary>
        /// Ticks only row effects, outside the frame cadence. Whether they finished is not
        /// reported, but finished ones are still removed and notified.
        /// </summary>
        public void ForceTickRows()
        {
            long time = GetCurrentTime();
            VisualModel model = Owner.Model;
            GridLayerController controller = Owner.GridLayerController;

            this.TickRowEffects(time, model, controller);
        }

        /// <summary>
        /// Ticks only the cell-level kinds (column-cells, row-cells and single-cell effects)
        /// outside the frame cadence.
        /// </summary>
        public void ForceTickCells()
        {
            long time = GetCurrentTime();
            VisualModel model = Owner.Model;
            GridLayerController controller = Owner.GridLayerController;

            this.TickCellEffects(time, model, controller);
        }


		/// <summary>
		/// Advances every kind of effect by one step. Unless forced, a call within 15 ms of
		/// lastRenderTime only requests another frame. Each Tick* call runs even after an earlier
		/// one reports unfinished work, so all kinds advance in the same frame.
		/// </summary>
		public void Tick(bool force)
		{
            long time = GetCurrentTime();
            if (time - lastRenderTime < 15 && !force)
            {
                this._tickProvider.RequestFrame(this._tickId);
                return;
            }

            VisualModel model = Owner.Model;
            GridLayerController controller = Owner.GridLayerController;
            
            bool completelyDone = true;

            if (!this.TickColumnEffects(time, model, controller))
                completelyDone = false;

            if (!this.TickSpacerEffects(time, model, controller))
                completelyDone = false;

            if (!this.TickRowEffects(time, model, controller))
                completelyDone = false;

            if (!this.TickCellEffects(time, model, controller))
                completelyDone = false;
            
            // The results alone are not enough, because a tick method reports done when no effect
            // in its list matched a target while the list may still hold effects. Ticking is torn
            // down only when both the results and the lists say nothing is left.
            if (completelyDone && _columnEffects.Count == 0 && 
                _columnCellsEffects.Count == 0 && _cellEffects.Count == 0 && _rowEffects.Count == 0 && 
                _rowCellsEffects.Count == 0 &&
                _spacerEffects.Count == 0)
            {
                this.TeardownTicking();
            }
            else
            {
                this._tickProvider.RequestFrame(this._tickId);
            }
		}

		/// <summary>
		/// Local wall-clock time in whole milliseconds. DateTime ticks are 100 ns, so there are
		/// 10,000 per millisecond. The value is used both as effect start times and as the time
		/// passed to every tick.
		/// </summary>
		private long GetCurrentTime()
		{
			return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
		}


		/// <summary>
		/// Ends the provider's session and marks the manager idle, so the next Add* call starts a
		/// new session.
		/// </summary>
		private void TeardownTicking()
		{
			this._tickProvider.TeardownTicking(this._tickId);
			this._tickId = -1;
		}

		/// <summary>
		/// Starts a session only when idle, so repeated Add* calls share one callback. The first
		/// frame is requested here because Tick requests each later one itself.
		/// </summary>
		private void EnsureTicking()
		{
			if (this._tickId == -1)
			{
				this._tickId = this._tickProvider.SetupTicking(NormalTick);
				this._tickProvider.RequestFrame(this._tickId);
			}
		}


		/// <summary>
		/// Registers a column effect: it stamps the effect with the column's unique id and the
		/// current time, cancels existing effects on that column whose intents match, then adds it
		/// and makes sure frames are coming. The cancel runs before the add, so the new effect can
		/// never match itself.
		/// </summary>
		public void AddColumnEffect( ColumnInfo column, ColumnEffect effect)
		{
            effect.ColumnId = column.UniqueID;
			effect.StartTime = GetCurrentTime();

			this.RemoveColumnEffect(column.UniqueID, true, effect);

			this._columnEffects.Add(effect);

			EnsureTicking();
		}

        

		/// <summary>
		/// Walks backwards so RemoveAt does not skip the next entry. Every effect on the column
		/// whose intent matches canceledBy is removed, not just the first; when isCancel is set,
		/// each one is told it was cancelled before removal. Effects on the same column with
		/// another intent stay and keep running.
		/// </summary>
		public void RemoveColumnEffect( long columnId, bool isCancel, GridEffect canceledBy)
		{
			for (int i = _columnEffects.Count - 1; i>=0; i--)
			{
				if (_columnEffects[i].ColumnId == columnId)
				{
                    // Only notify if the intents match.
                    if (_columnEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _columnEffects[i].NotifyCanceled(canceledBy);

                        _columnEffects.RemoveAt(i);
                    }
				}
			}
		}


        

        /// <summary>
        /// Follows the same pattern as AddColumnEffect, keyed by the spacer's unique id.
        /// </summary>
        public void AddSpacerEffect(GridColumnSpacer spacer, SpacerEffect effect)
        {
            effect.SpacerId = spacer.UniqueId;

            effect.StartTime = this.GetCurrentTime();

            this.RemoveSpacerEffect(spacer, true, effect);

            this._spacerEffects.Add(effect);

            this.EnsureTicking();
        }

        /// <summary>
        /// Matches by spacer unique id, with the same backward removal and intent rule as
        /// RemoveColumnEffect.
        /// </summary>
        public void RemoveSpacerEffect(GridColumnSpacer spacer, bool isCancel, GridEffect canceledBy)
        {
            for (int i = this._spacerEffects.Count - 1; i >= 0; i--)
            {
                if (_spacerEffects[i].SpacerId == spacer.UniqueId)
                {
                    if (_spacerEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _spacerEffects[i].NotifyCanceled(canceledBy);

                        _spacerEffects.RemoveAt(i);
                    }
                }
            }
        }


        /// <summary>
        /// Column-cells effects use the same column-id keying as column effects but live in their
        /// own list. A column effect and a column-cells effect on the same column therefore never
        /// cancel each other.
        /// </summary>
        public void AddColumnCellsEffect(ColumnInfo column, ColumnCellsEffect effect)
        {
            effect.ColumnId = column.UniqueID;
            
            effect.StartTime = GetCurrentTime();
            this.RemoveColumnCellsEffect(column.UniqueID, true, effect);
            this._columnCellsEffects.Add(effect);
            this.EnsureTicking();
        }

        /// <summary>
        /// Same removal rule as RemoveColumnEffect, applied to the column-cells list.
        /// </summary>
        public void RemoveColumnCellsEffect(long columnId, bool isCancel, GridEffect canceledBy)
        {
            for (int i = _columnCellsEffects.Count - 1; i >= 0; i--)
            {
                if (_columnCellsEffects[i].ColumnId == columnId)
                {
                    // Only notify if the intents match.
                    if (_columnCellsEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _columnCellsEffects[i].NotifyCanceled(canceledBy);

                        _columnCellsEffects.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Row effects are keyed by RowPath equality. Path is later shifted by row insertions and
        /// removals, so matching always uses the current, shifted path.
        /// </summary>
        public void AddRowEffect(RowPath row, RowEffect effect)
        {
            effect.Path = row;
            
            effect.StartTime = GetCurrentTime();
            
            this.RemoveRowEffect(row, true, effect);
            this._rowEffects.Add(effect);
            this.EnsureTicking();
        }

        public void RemoveRowEffect(RowPath row, bool isCancel, GridEffect canceledBy)
        {
            for (int i = _rowEffects.Count - 1; i >= 0; i--)
            {
                if (_rowEffects[i].Path.Equals(row))
                {
                    // Only notify if the intents match.
                    if (_rowEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _rowEffects[i].NotifyCanceled(canceledBy);

                        _rowEffects.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same as AddRowEffect, but for an effect on all cells of a row.
        /// </summary>
        public void AddRowCellsEffect(RowPath row, RowCellsEffect effect)
        {
            effect.Path = row;

            effect.StartTime = GetCurrentTime();

            this.RemoveRowCellsEffect(row, true, effect);
            this._rowCellsEffects.Add(effect);
            this.EnsureTicking();
        }

        public void RemoveRowCellsEffect(RowPath row, bool isCancel, GridEffect canceledBy)
        {
            for (int i = _rowCellsEffects.Count - 1; i >= 0; i--)
            {
                if (_rowCellsEffects[i].Path.Equals(row))
                {
                    // Only notify if the intents match.
                    if (_rowCellsEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _rowCellsEffects[i].NotifyCanceled(canceledBy);

                        _rowCellsEffects.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Single-cell registration, keyed by CellPath equality and following the same
        /// cancel-then-add order.
        /// </summary>
        public void AddCellEffect(CellPath cell, CellEffect effect)
        {
            effect.Path = cell;

            effect.StartTime = GetCurrentTime();

            this.RemoveCellEffect(cell, true, effect);
            this._cellEffects.Add(effect);
            this.EnsureTicking();
        }

        public void RemoveCellEffect(CellPath cell, bool isCancel, GridEffect canceledBy)
        {
            for (int i = _cellEffects.Count - 1; i >= 0; i--)
            {
                if (_cellEffects[i].Path.Equals(cell))
                {
                    // Only notify if the intents match.
                    if (_cellEffects[i].IntentsMatchForCancel(canceledBy))
                    {
                        if (isCancel)
                            _cellEffects[i].NotifyCanceled(canceledBy);

                        _cellEffects.RemoveAt(i);
                    }
                }
            }
        }


		/// <summary>
		/// Advances column effects by pairing every model column with every effect that applies to
		/// it; TickForColumn returns true when the effect is done. Removal and NotifyFinished wait
		/// until after the loops, so the list is not changed while it is indexed. Returns false
		/// while any applied effect is still running.
		/// </summary>
		public bool TickColumnEffects(long currentTime, VisualModel model, GridLayerController controller)
		{
            bool completelyDone = true;

			ColumnInfo column;
			ColumnEffect effect;
			List<ColumnEffect> finishedEffects = new List<ColumnEffect>();

			// First drops effects whose column has left the model, with no cancel notification.
			// One RemoveColumnEffect call can remove several entries at or below k that share the
			// id, so k can end up past the shrunken list; the k < Count guard skips those
			// positions.
			for (int k = this._columnEffects.Count - 1; k >= 0; k--)
			{
				if (k < this._columnEffects.Count && model.GetColumnById(this._columnEffects[k].ColumnId) == null)
				{
					this.RemoveColumnEffect(this._columnEffects[k].ColumnId, false, this._columnEffects[k]);
				}
			}

			for (int j = 0; j < model.Columns.Count; j++)
			{
				column = model.Columns[j];

				for (int k = 0; k < this._columnEffects.Count; k++)
				{
					effect = this._columnEffects[k];
					if (effect.AppliesToColumn(column, model))
					{
                        if (!effect.TickForColumn(column, model, controller, currentTime))
                        {
                            completelyDone = false;
                        }
                        else
                        {
                            finishedEffects.Add(effect);
                        }
					}
				}
			}

            // Removal passes the finished effect itself as canceledBy with isCancel false. Any
            // other matching-intent effects on that column are removed silently, and only the
            // finished one is notified.
            for (int i = 0; i < finishedEffects.Count; i++)
            {
                this.RemoveColumnEffect(finishedEffects[i].ColumnId, false, finishedEffects[i]);
                finishedEffects[i].NotifyFinished();
            }

            return completelyDone;
        }

        /// <summary>
        /// Ticks each spacer effect against every spacer it applies to, across all collections in
        /// model.Spacers. Finished spacer/effect pairs go into two parallel lists whose entries at
        /// the same index belong together; they are removed and notified after the scan.
        /// </summary>
        public bool TickSpacerEffects(long currentTime, VisualModel model, GridLayerController controller)
        {
            bool completelyDone = true;
            
            List<GridColumnSpacerCollection> spacerCollections = model.Spacers;

            List<GridColumnSpacer> spacersToRemove = new List<GridColumnSpacer>();
            List<SpacerEffect> effectsToRemove = new List<SpacerEffect>();

            for (int sectionIndex = 0; sectionIndex < spacerCollections.Count; sectionIndex++)
            {
                GridColumnSpacerCollection collection = spacerCollections[sectionIndex];

                for (int spacerIndex = 0; spacerIndex < collection.Count; spacerIndex++)
                {
                    GridColumnSpacer spacer = collection[spacerIndex];

                    for (int effectIndex = 0; effectIndex < this._spacerEffects.Count; effectIndex++)
                    {
                        if (this._spacerEffects[effectIndex].AppliesToSpacer(spacer, model))
                        {
                            if (!this._spacerEffects[effectIndex].TickForObject(spacer, model, controller, currentTime))
                            {
                                completelyDone = false;
                            }
                            else
                            {
                                spacersToRemove.Add(spacer);
                                effectsToRemove.Add(this._spacerEffects[effectIndex]);
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < spacersToRemove.Count; i++)
            {
                this.RemoveSpacerEffect(spacersToRemove[i], false, effectsToRemove[i]);
                effectsToRemove[i].NotifyFinished();
            }

            return completelyDone;            
        }


		/// <summary>
		/// Ticks each row effect against the section its path points into, so the path's Section
		/// must be a valid index into model.Sections. Finished effects are removed by their current
		/// path and notified afterwards.
		/// </summary>
		public bool TickRowEffects(long currentTime, VisualModel model, GridLayerController controller)
		{
			bool completelyDone = true;
			// localize this object so it doesn't need to be created each loop
			CellPath p = new CellPath(0,0,0);
			List<RowEffect> finishedEffects = new List<RowEffect>();

			for (int r = 0; r < this._rowEffects.Count; r++)
			{
				RowEffect effect = this._rowEffects[r];

				p.FixedPosition = effect.Path.FixedPosition;
				p.Row = effect.Path.Row;
				p.Section = effect.Path.Section;

				// TickForRowSection receives the whole section rather than a single row; a true
				// result means the effect is done.
				if (!effect.TickForRowSection(model.Sections[p.Section], model, controller, currentTime))
				{
					completelyDone = false;
				}
				else
				{
					finishedEffects.Add(effect);
				}
			}

			for (int i = 0; i < finishedEffects.Count; i++)
			{
				this.RemoveRowEffect(finishedEffects[i].Path, false, finishedEffects[i]);
				finishedEffects[i].NotifyFinished();
			}

			return completelyDone;

		}

        /// <summary>
        /// Advances column-cells, row-cells and single-cell effects against every live cell model
        /// in every layer. Returns true at once when none of these are registered.
        /// </summary>
        public bool TickCellEffects(long currentTime, VisualModel model, GridLayerController controller)
        {
            bool completelyDone = true;

            if ((this._columnCellsEffects.Count == 0) &&
                (this._rowCellsEffects.Count == 0) &&
                (this._cellEffects.Count == 0))
            {
                return true;
            }

            // from outside to inside
            for (int j = 0; j < this._columnCellsEffects.Count; j++)
            {
                // MarkFinished starts true for every effect and is cleared by any applied cell
                // that reports unfinished work. After the scan it means every touched cell is
                // done, and an effect that touched no cell keeps true.
                this._columnCellsEffects[j].MarkFinished = true;
            }

            for (int j = 0; j < this._rowCellsEffects.Count; j++)
            {
                this._rowCellsEffects[j].MarkFinished = true;
            }


            for (int j = 0; j < this._cellEffects.Count; j++)
            {
                this._cellEffects[j].MarkFinished = true;
            }
            for (int layerIndex = 0; layerIndex < model.GridLayers.Count; layerIndex++)
            {
                GridLayer layer = model.GridLayers[layerIndex];

                // KeyList, ValueList and RemovedList are read in step at index i, and entries
                // flagged as removed are skipped.
                for (int i = 0; i < layer.KeyList.Count; i++)
                {
                    if (!layer.RemovedList[i])
                    {
                        CellPath path = layer.KeyList[i];
                        
                        for (int j = 0; j < this._columnCellsEffects.Count; j++)
                        {
                            ColumnCellsEffect effect = this._columnCellsEffects[j];

                            if (effect.AppliesToCell(path, model))
                            {
                                // The effect is given the cell model stored at the same index as
                                // the path it matched.
                                if (!effect.TickForCell(layer.ValueList[i], model, controller, currentTime))
                                {
                                    effect.MarkFinished = false;
                                }
                            }
                        }

                        for (int j = 0; j < this._rowCellsEffects.Count; j++)
                        {
                            RowCellsEffect effect = this._rowCellsEffects[j];

                            if (effect.AppliesToCell(path, model))
                            {
                                if (!effect.TickForCell(layer.ValueList[i], model, controller, currentTime))
                                {
                                    effect.MarkFinished = false;
                                }
                            }
                        }


                        for (int j = 0; j < this._cellEffects.Count; j++)
                        {
                            CellEffect effect = this._cellEffects[j];

                            if (effect.AppliesToCell(path, model))
                            {
                                if (!effect.TickForCell(layer.ValueList[i], model, controller, currentTime))
                                {
                                    effect.MarkFinished = false;
                                }
                            }
                        }
                    }
                }
            }

            // Rather than checking the duration and setting completelyDone = false, 
            // we should be recording those ones that should be removed and then 
            // removing them later on since we would go through all of them 
            // anyway.
            //
            List<ColumnCellsEffect> columnEffectsToBeRemoved = new List<ColumnCellsEffect>();
            // An effect ends only when its duration has elapsed and every cell it touched this
            // pass reported done. For example, an effect whose duration has elapsed while one cell
            // is still tweening is kept for the next frame, and the method returns false.
            for (int j = 0; j < this._columnCellsEffects.Count; j++)
            {
                if (_columnCellsEffects[j].DurationHasElapsed(model, controller, currentTime) && _columnCellsEffects[j].MarkFinished)
                {
                    columnEffectsToBeRemoved.Add(_columnCellsEffects[j]);
                }
                else
                {
                    completelyDone = false;
                }
            }

            List<RowCellsEffect> rowEffectsToBeRemoved = new List<RowCellsEffect>();
            for (int j = 0; j < this._rowCellsEffects.Count; j++)
            {
                if (_rowCellsEffects[j].DurationHasElapsed(model, controller, currentTime) && _rowCellsEffects[j].MarkFinished)
                {
                    rowEffectsToBeRemoved.Add(_rowCellsEffects[j]);
                }
                else
                {
                    completelyDone = false;
                }
            }

            List<CellEffect> cellEffectsToBeRemoved = new List<CellEffect>();
            for (int j = 0; j < this._cellEffects.Count; j++)
            {
                if (_cellEffects[j].DurationHasElapsed(model, controller, currentTime) && _cellEffects[j].MarkFinished)
                {
                    cellEffectsToBeRemoved.Add(_cellEffects[j]);
                }
                else
                {
                    completelyDone = false;
                }
            }

            // Removal happens only after all three scans, so no list shifts while it is still
            // being checked.
            for (int j = 0; j < columnEffectsToBeRemoved.Count; j++)
            {
                this.RemoveColumnCellsEffect(columnEffectsToBeRemoved[j].ColumnId, false, columnEffectsToBeRemoved[j]);
                columnEffectsToBeRemoved[j].NotifyFinished();
            }

            for (int j = 0; j < rowEffectsToBeRemoved.Count; j++)
            {
                this.RemoveRowCellsEffect(rowEffectsToBeRemoved[j].Path, false, rowEffectsToBeRemoved[j]);
                rowEffectsToBeRemoved[j].NotifyFinished();
            }

            for (int j = 0; j < cellEffectsToBeRemoved.Count; j++)
            {
                this.RemoveCellEffect(cellEffectsToBeRemoved[j].Path, false, cellEffectsToBeRemoved[j]);
                cellEffectsToBeRemoved[j].NotifyFinished();
            }

            return completelyDone;
        }
	}

	// a class that indicates where the item is relative to the topleft of the visible area
	// used to calculate effects
	internal class CalculationParameters
	{
		public global::Windows.UI.Xaml.Thickness Inset
		{
			get;
			internal set;
		}

		public double Top,
			Bottom,
			Left,
			Right;

		public int LeftColumn,
			RightColumn;

		public RowPath TopRow,
			BottomRow;

		public double AdjustedLeft,
			AdjustRight,
			AdjustedMaxWidth;
	}

    
	/// <summary>
	/// Manages cell models across the model's grid layers. EnsureModelReady creates, recycles or
	/// moves a model for a path into the requested layer, and RemoveModel parks a model in the
	/// hidden layer and returns it to the recycling pool.
	/// </summary>
	internal class GridLayerController
	{
        #region Movement Conditions

        /// <summary>
        /// Searches every layer; a path counts as present if any layer holds it.
        /// </summary>
        public bool ContainsPath(CellPath path, VisualModel model)
        {
            List<GridLayer> layers = model.GridLayers;
            int length = layers.Count;

            for (int i = 0; i < length; i++)
            {
                if (layers[i].ContainsKey(path))
                    return true;
            }

            return false;
        }

		/// <summary>
		/// Makes sure a model for path sits in desiredLayer with the given model type. A new or
		/// recycled model is fully set up and handed to grid.OnModelRejoined, while an existing one
		/// is only moved and retyped, without re-reading its value.
		/// </summary>
		public void EnsureModelReady(CellPath path, Grid grid, VisualModel visualModel, GridLayer desiredLayer, ModelTypes modelType)
		{
			if (!this.ContainsPath(path, visualModel))
			{
                CellModel model = null;

                object value = null;
                bool isPlaceholder = false;
                int row = -1;
                Column column = null;
					
                // Only content and header-content cells get a containing column; for other paths
                // column stays null. Only the content branch below reads column.Key.
                if ( path.IsContentCell || path.IsHeaderContentCell )
						column = grid.GetContainingColumn(path);

					if ( path.IsContentCell)
					{
                        // The data row and value come from the adapter. For paths that are not
                        // content cells, row stays -1 and is stored on the model as DataRow.
                        row = grid.Adapter.GetDataRow(path);
						value = grid.Adapter.ResolveValue(row, column.Key);

                        // for now what we will do if we don't have a value is 
                        // create a new virtualized model that will ultimately 
                        // be stacked on top of the actual cell
                        if (value == null && grid.Adapter.IsPlaceholderValue(path, column.Key))
                        {
                            isPlaceholder = true;
                        }
                    }

                    // now get the desired modelstyle
                    string styleKey = grid.GetStyleKey(path, grid, value);

                    // probably recycled based on lookup from newly lookedup style name
                    model = this._recyclingManager.Dequeue(styleKey);

                    // When the pool has nothing for this style key, the grid builds a fresh model;
                    // a recycled model is Reset to clear state left from its previous path.
                    if (model == null)
                    {
                        model = grid.CreateModel(path, styleKey);
                    }
                    else
                    {
                        model.Reset();
                    }

				// this path may be in the hidden layer. if it is we need to remove it.
				if (visualModel.HiddenLayer.ContainsKey(path))
				{
					// If we are reusing this model, we will end up adding it to the layers, twice.
					visualModel.HiddenLayer[path].Remove(model);

					// Dropping the emptied list keeps HiddenLayer free of keys that hold no
					// models.
					if (visualModel.HiddenLayer[path].Count == 0)
						visualModel.HiddenLayer.Remove(path);
				}

					// CurrentLayer, Path, ModelType and DataRow are all set before OnModelRejoined
					// runs, so that callback sees the model's new placement.
					desiredLayer.Add(path, model);
					model.CurrentLayer = desiredLayer;
					model.Path = path;
					model.ModelType = modelType;
                    model.DataRow = row;

                    // we need to pass this call in all cases
						grid.OnModelRejoined(model, value);

                    // set the virtualization percentage after we've called OnModelRejoined
                    // so it can override any other calculations
                    if (isPlaceholder)
                    {
                        model.VirtualizationPercentage = 1.0;
                    }
			}
			else
			{
				// The path already lives in some layer, so the model is only moved and its type
				// updated.
				CellModel model = GetModel(path, visualModel);

				MoveToLayer(path, visualModel, desiredLayer);
				model.ModelType = modelType;
			}
		}


		#endregion

		#region Layer Code

		/// <summary>
		/// Returns the first layer, in GridLayers order, that holds path, or null if none does.
		/// </summary>
		private GridLayer GetLayer(CellPath path, VisualModel model)
		{
			for (int i = 0; i < model.GridLayers.Count; i++)
			{
				if (model.GridLayers[i].ContainsKey(path))
				{
					return model.GridLayers[i];
				}
			}

			return null;
		}

		private void MoveToLayer(CellPath path, VisualModel visualModel, GridLayer desiredLayer)
		{
			// Get the currentLayer for the path provided from inside the model
			GridLayer currentLayer = GetLayer(path, visualModel);

			// If the two are the same, we don't need to move to another layer. else, we move.
			if (currentLayer == null || currentLayer == desiredLayer) return;

			// Removing before adding leaves the path in a single layer; CurrentLayer is then
			// updated to match.
			CellModel model = currentLayer[path];

			currentLayer.Remove(path);
			desiredLayer.Add(path, model);

			model.CurrentLayer = desiredLayer;
		}

		/// <summary>
		/// Takes the model out of its layer and appends it to the hidden list for that path,
		/// creating the list on first use. Several models can build up under one path.
		/// </summary>
		private void MoveToHiddenLayer(CellPath path, VisualModel visualModel)
		{
			// Get the currentLayer for the path provided from inside the model
			GridLayer currentLayer = GetLayer(path, visualModel);

			if (currentLayer == null) return;

			CellModel model = currentLayer[path];

			currentLayer.Remove(path);

			List<CellModel> hiddenModels = null;

			// create a model for hiding attached to the actual CellModels, until we need it again
			if (visualModel.HiddenLayer.ContainsKey(path))
				hiddenModels = visualModel.HiddenLayer[path];
			else
			{
				hiddenModels = new List<CellModel>();
				visualModel.HiddenLayer.Add(path, hiddenModels);
			}

			hiddenModels.Add(model);
		}

		#endregion

        #region Removing Models
        /// <summary>
        /// Does nothing for a path that is in no layer. Otherwise the model ends up in both the
        /// hidden layer and the recycling pool, so a later Dequeue can hand it out for another
        /// path.
        /// </summary>
        public void RemoveModel(CellPath path, VisualModel visualModel)
        {
            if (GetLayer(path, visualModel) == null)
                return;

            CellModel model = this.GetModel(path, visualModel);

            MoveToHiddenLayer(path, visualModel);
            _recyclingManager.Enqueue(model);
        }
        #endregion

        public CellModel GetModel(CellPath path, VisualModel model)
        {
            for (int i = 0; i < model.GridLayers.Count; i++)
            {
                if (model.GridLayers[i].ContainsKey(path))
                {
                    return model.GridLayers[i][path];
                }
            }

            return null;
        }


        /// <summary>
        /// Sizes are truncated to int, and each position rounds the edge plus its fixed offset plus
        /// a fraction of the already truncated size. For example, left 10, width 100.7, LeftOffset
        /// 2 and LeftPercentOffset 0.5 give Width 100 and X = round(10 + 2 + 50) = 62.
        /// </summary>
        public void PositionModel(CellModel model, VisualModel visualModel, double left, double top, double width, double height)
        {
            model.Width = (int)width;
            model.Height = (int)height;
            model.X = (int)Math.Round(left + model.LeftOffset + model.LeftPercentOffset * model.Width);
            model.Y = (int)Math.Round(top + model.TopOffset + model.TopPercentOffset * model.Height);
        }
        /// <summary>
        /// Pool of discarded models: EnsureModelReady dequeues from it by style key and RemoveModel
        /// fills it.
        /// </summary>
        private RecyclingManager _recyclingManager = new RecyclingManager();
	}
}
