/*
 * Builds the grid's column and cell animations as groups of effects and registers them with the
 * grid's effect manager. Each effect supplies a GetInitialValue callback for its start value and a
 * Tick callback that writes an interpolated value into a column or cell model. Every entry point
 * takes an id from a shared counter and raises a created event. It then wires its group or single
 * effect so that finishing or canceling raises the matching event and, while tracking is on,
 * updates the tracked id list. Phase timing is looked up per call: first the column's own
 * settings, then the settings from the caller or the grid, then built-in defaults. Column
 * exchanges wait in line per column through a dictionary of deferred actions, and column moves
 * adjust spacers in the visual model while their effects run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Infragistics;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridAnimationManager
    {
        /// <summary>
        /// Static, so every manager instance in the process draws ids from this one counter.
        /// Starting from 0, the first GetAnimationId call returns 0, the next returns 1, and so on.
        /// </summary>
        static int _nextAnimationId;
        /// <summary>
        /// Gates the bookkeeping in OnAnimationCreated, OnAnimationCanceled and
        /// OnAnimationCompleted. Outside a StartTrackingAnimations/EndTrackingAnimations window,
        /// ids are not recorded.
        /// </summary>
        private bool _tracking = false;
        /// <summary>
        /// StartTrackingAnimations replaces this list instead of clearing it, so a list already
        /// returned by EndTrackingAnimations is not changed by a later tracking window.
        /// </summary>
        private List<int> _trackedAnimations = new List<int>();
       
        /// <summary>
        /// Last-resort phase settings for column animations. They are used when neither the
        /// column's own AnimationSettings nor the settings passed in supply a phase.
        /// Property-update animations read them directly as their starting choice.
        /// </summary>
        private GridColumnAnimationSettings _defaultColumnSettings = new GridColumnAnimationSettings();
        internal GridColumnAnimationSettings DefaultSettings
        {
            get
            {
                return _defaultColumnSettings;
            }
        }
        

        /// <summary>
        /// Phase settings for row data refreshes and ensure-cell-shown passes. They are set in the
        /// constructor and are not taken from the grid's settings by the methods that use them.
        /// </summary>
        GridAnimationPhaseSettings _rowDataAnimationSettings;
        GridAnimationPhaseSettings _ensureCellShownSettings;
        /// <summary>
        /// Fallback for grid-level phases (cell data loaded and row selection) when
        /// grid.AnimationSettings is null or lacks the phase in question.
        /// </summary>
        private GridAnimationSettings _defaultSettings = new GridAnimationSettings();

        /// <summary>
        /// Both private phases get zero duration and zero per-item delay, with items set to finish
        /// together. Effects built from them therefore run with zero duration, and their real work
        /// sits in their GetInitialValue callbacks.
        /// </summary>
        public GridAnimationManager()
        {
            _rowDataAnimationSettings = new GridAnimationPhaseSettings();
            _rowDataAnimationSettings.DurationMilliseconds = 0;
            _rowDataAnimationSettings.ShouldItemsFinishSimultaneously = true;
            _rowDataAnimationSettings.PerItemDelayMilliseconds = 0;

            _ensureCellShownSettings = new GridAnimationPhaseSettings();
            _ensureCellShownSettings.DurationMilliseconds = 0;
            _ensureCellShownSettings.ShouldItemsFinishSimultaneously = true;
            _ensureCellShownSettings.PerItemDelayMilliseconds = 0;
        }

        /// <summary>
        /// Returns the counter's current value and then advances it. Ids are distinct until the int
        /// passes its maximum and wraps.
        /// </summary>
        protected int GetAnimationId()
        {
            int ret = _nextAnimationId;
            _nextAnimationId++;
            return ret;
        }

        /// <summary>
        /// Opens a tracking window with a fresh list. Example: start tracking, create ids 5 and 6,
        /// complete 5, then end tracking; the returned list is [6].
        /// </summary>
        internal void StartTrackingAnimations()
        {
            _tracking = true;
            _trackedAnimations = new List<int>();
        }

        /// <summary>
        /// Turns recording off and hands back the list gathered since the last start. Ids that
        /// completed or were canceled inside the window have already been removed, so what remains
        /// are ids created in the window and not yet ended when this is called.
        /// </summary>
        internal List<int> EndTrackingAnimations()
        {
            _tracking = false;
            return _trackedAnimations;
        }

        internal event GridAnimationManagerAnimationCreatedEventHandler AnimationCreated;
        internal event GridAnimationManagerAnimationCompletedEventHandler AnimationCompleted;
        internal event GridAnimationManagerAnimationCanceledEventHandler AnimationCanceled;

        /// <summary>
        /// The id is added to the tracked list before AnimationCreated is raised. With no
        /// subscribers, only the tracking step runs.
        /// </summary>
        protected void OnAnimationCreated(int animationId)
        {
            if (_tracking) { _trackedAnimations.Add(animationId); }
            if (AnimationCreated != null)
            {
                AnimationCreated(this, new GridAnimationManagerAnimationCreatedEventArgs() { AnimationId = animationId });
            }
        }

        /// <summary>
        /// List.Remove drops the first matching id only. An id created before tracking started is
        /// not in the list, so removing it does nothing.
        /// </summary>
        protected void OnAnimationCanceled(int animationId)
        {
            if (_tracking) { _trackedAnimations.Remove(animationId); }
            if (AnimationCanceled != null)
            {
                AnimationCanceled(this, new GridAnimationManagerAnimationCanceledEventArgs() { AnimationId = animationId });
            }
        }

        protected void OnAnimationCompleted(int animationId)
        {
            if (_tracking) { _trackedAnimations.Remove(animationId); }
            if (AnimationCompleted != null)
            {
                AnimationCompleted(this, new GridAnimationManagerAnimationCompletedEventArgs() { AnimationId = animationId });
            }
        }

        /// <summary>
        /// Animates a column being added (isAdding) or shown. A pre-phase column effect slides the
        /// ColumnInfo's LeftPercentOffset to 0. In the main phase, one cells effect moves cell
        /// offsets to 0 and a second moves content opacity to 1. All three join one group; when it
        /// finishes, both the Column and the ColumnInfo become Visible and layout is refreshed. A
        /// null column returns before an id is taken, so no created event fires.
        /// </summary>
        internal void StartShowingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, bool isAdding, ColumnStates previousState)
        {
            if (column == null) { return; }
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);
            
            // ColumnInfo is the model entry that the effects move. The Column fetched from the
            // controller by UniqueID supplies per-column settings and the preferred mode, and the
            // finish handler sets its state too.
            Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);


            GridAnimationPhaseSettings prePhase;
            GridAnimationPhaseSettings mainPhase;

            GridEffectGroup group = new GridEffectGroup();
            // Sets the state on both objects so the controller's column and the model's column
            // agree, then calls RefreshLayout after the state change. The grid notification and
            // the manager's completed event come last.
            group.EffectsFinished += (o, e) =>
            {

                actualColumn.State = ColumnStates.Visible;
                column.State = ColumnStates.Visible;
                grid.RefreshLayout();
                grid.OnColumnShowingAnimationCompleted(actualColumn);
                OnAnimationCompleted(animationId);
            };
            // Cancelling reports to the grid and raises the manager's canceled event, but leaves
            // both column states as they were.
            group.EffectsCanceled += (
           o, e) =>
          {
              grid.OnColumnShowingAnimationCanceled(actualColumn);
              OnAnimationCanceled(animationId);
          };


            // For each phase the lookup order is: the column's own settings, then the
            // animationSettings argument, then _defaultColumnSettings. For example, a column whose
            // settings define only ColumnAddingMainPhase uses that main phase, but takes the pre
            // phase from the argument or the defaults. Adding and showing read separate phase
            // pairs.
            if (isAdding)
            {
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnAddingPrePhase != null) { prePhase = actualColumn.AnimationSettings.ColumnAddingPrePhase; }
                else if (animationSettings != null && animationSettings.ColumnAddingPrePhase != null) { prePhase = animationSettings.ColumnAddingPrePhase; }
                else { prePhase = _defaultColumnSettings.ColumnAddingPrePhase; }

                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnAddingMainPhase != null) { mainPhase = actualColumn.AnimationSettings.ColumnAddingMainPhase; }
                else if (animationSettings != null && animationSettings.ColumnAddingMainPhase != null) { mainPhase = animationSettings.ColumnAddingMainPhase; }
                else { mainPhase = _defaultColumnSettings.ColumnAddingMainPhase; }
            }
            else
            {
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnShowingPrePhase != null) { prePhase = actualColumn.AnimationSettings.ColumnShowingPrePhase; }
                else if (animationSettings != null && animationSettings.ColumnShowingPrePhase != null) { prePhase = animationSettings.ColumnShowingPrePhase; }
                else { prePhase = _defaultColumnSettings.ColumnShowingPrePhase; }

                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnShowingMainPhase != null) { mainPhase = actualColumn.AnimationSettings.ColumnShowingMainPhase; }
                else if (animationSettings != null && animationSettings.ColumnShowingMainPhase != null) { mainPhase = animationSettings.ColumnShowingMainPhase; }
                else { mainPhase = _defaultColumnSettings.ColumnShowingMainPhase; }
            }

            // Adding and showing each have their own grid-level mode. The mode is Auto is replaced
            // by the Column's preferred showing mode.
            ColumnShowingAnimationMode showingStyle = grid.ColumnAddingAnimationMode;

            if (!isAdding)
            {
                showingStyle = grid.ColumnShowingAnimationMode;
            }

            if (showingStyle == ColumnShowingAnimationMode.Auto)
            {
                showingStyle = actualColumn.GetPreferredShowingAnimationMode();
            }

            // Only a column coming from Hidden or Detached is first pushed off its slot: to -1 for
            // the left, top, bottom and fade modes, and to +1 for the right slides. A column in
            // any other state keeps its current LeftPercentOffset, and the pre phase carries it to
            // 0 from there.
            if (previousState == ColumnStates.Hidden || previousState == ColumnStates.Detached)
            {
                switch (showingStyle)
                {
                    case ColumnShowingAnimationMode.SlideFromLeft:
                    case ColumnShowingAnimationMode.SlideFromTop:
                    case ColumnShowingAnimationMode.SlideFromBottom:
                    case ColumnShowingAnimationMode.FadeIn:
                    case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                    case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                    case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                        column.LeftPercentOffset = -1;
                        break;
                    case ColumnShowingAnimationMode.SlideFromRight:
                    case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                        column.LeftPercentOffset = 1;
                        break;
                }
            }
            // Pre-phase column effect that runs from the column's current LeftPercentOffset to 0.
            // Worked through Tick: with from -1 and p 0.25, the offset becomes -1 + (0 - -1) *
            // 0.25 = -0.75.
            ColumnEffect columnEffect;
            columnEffect = new ColumnEffect();
            columnEffect.PopulateFromSettings(prePhase);
            columnEffect.FromCurrentValue = true;
            columnEffect.ToValue = 0.0;
            columnEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                ColumnInfo col = (ColumnInfo)target;
                col.LeftPercentOffset = offDouble;
            };
            // Reads the ColumnInfo captured by the method rather than the target argument, so the
            // start value is the offset set just above for Hidden or Detached columns.
            columnEffect.GetInitialValue = (target, model) =>
            {
                return column.LeftPercentOffset;
            };
            group.Add(columnEffect);
            grid.EffectManager.AddColumnEffect(column, columnEffect);

            // Main-phase position effect for the column's cells. Horizontal slides and FadeIn
            // write LeftPercentOffset, while vertical slides write TopOffset in pixels. Both run
            // toward 0.
            ColumnCellsEffect cellsEffect;
            cellsEffect = new ColumnCellsEffect();
            cellsEffect.Intent = GridEffectMainIntent.Position;
            cellsEffect.PopulateFromSettings(mainPhase);
            cellsEffect.FromCurrentValue = true;

            cellsEffect.ToValue = 0.0;

            cellsEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                CellModel cellModel = (CellModel)target;
                switch (showingStyle)
                {


                    case ColumnShowingAnimationMode.SlideFromLeft:
                    case ColumnShowingAnimationMode.SlideFromRight:
                    case ColumnShowingAnimationMode.FadeIn:
                    case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                    case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                        cellModel.LeftPercentOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;
                    case ColumnShowingAnimationMode.SlideFromTop:
                    case ColumnShowingAnimationMode.SlideFromBottom:
                    case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                    case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                        cellModel.TopOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;
                }
            };
            // The start value comes from the axis the mode animates. For Hidden or Detached
            // columns, the cell is also placed at its starting spot with the other offsets
            // cleared. FadeIn starts at 0, so there is no motion. SlideFromLeft starts at -1 and
            // SlideFromRight at 1. Vertical slides start a full grid height away. For example,
            // with AvailableHeight 400 and FullHeaderHeight 30, SlideFromTop starts at -430 and
            // SlideFromBottom at 430, both travelling to 0.
            cellsEffect.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.LeftPercentOffset;

                if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                    showingStyle == ColumnShowingAnimationMode.SlideFromBottom ||
                    showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn ||
                    showingStyle == ColumnShowingAnimationMode.SlideFromBottomAndFadeIn)
                {
                    offset = cell.TopOffset;
                }
                if (previousState == ColumnStates.Detached || previousState == ColumnStates.Hidden)
                {
                    switch (showingStyle)
                    {
                        case ColumnShowingAnimationMode.FadeIn:
                            offset = 0.0;
                            cell.LeftPercentOffset = offset;
                            cell.TopPercentOffset = offset;
                            cell.LeftOffset = 0.0;
                            cell.TopOffset = 0.0;
                            break;
                        case ColumnShowingAnimationMode.SlideFromLeft:
                        case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                            offset = -1;
                            cell.LeftPercentOffset = offset;
                            cell.LeftOffset = 0.0;
                            cell.TopPercentOffset = 0.0;
                            cell.TopOffset = 0.0;
                            break;
                        case ColumnShowingAnimationMode.SlideFromRight:
                        case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                            offset = 1;
                            cell.LeftPercentOffset = offset;
                            cell.LeftOffset = 0.0;
                            cell.TopPercentOffset = 0.0;
                            cell.TopOffset = 0.0;
                            break;
                        case ColumnShowingAnimationMode.SlideFromTop:
                        case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                            offset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1;
                            cell.TopOffset = offset;
                            cell.LeftOffset = 0.0;
                            cell.LeftPercentOffset = 0.0;
                            cell.TopPercentOffset = 0.0;
                            break;
                        case ColumnShowingAnimationMode.SlideFromBottom:
                        case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                            offset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * (1);
                            cell.TopOffset = offset;
                            cell.LeftOffset = 0.0;
                            cell.LeftPercentOffset = 0.0;
                            cell.TopPercentOffset = 0.0;
                            break;
                    }
                }
                return offset;

            };

			// Limits the effect to this column's cells from the model's top row through its bottom
			// row. When IsRangeValid is false, StartItem and LastItem are left unset.
			if(grid.Model.IsRangeValid())
			{
				cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
				cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
			}
            group.Add(cellsEffect);
            // Top slides set IsItemDelayInverted on both cells effects; the other modes keep the
            // default order.
            if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn)
            {
                cellsEffect.IsItemDelayInverted = true;
            }
            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);

            // Content-opacity effect running to 1. Slide-and-fade modes start it at -1 and FadeIn
            // starts it at 0; other modes keep the current opacity. Tick clamps negative results
            // to 0. For a -1 to 1 run, content therefore stays invisible until p reaches 0.5, and
            // at p 0.75 it is 0.5.
            ColumnCellsEffect cellsEffect2;
            cellsEffect2 = new ColumnCellsEffect();
            cellsEffect2.Intent = GridEffectMainIntent.Opacity;
            cellsEffect2.PopulateFromSettings(mainPhase);
            cellsEffect2.FromCurrentValue = true;
            cellsEffect2.ToValue = 1.0;

            cellsEffect2.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;
                double res = fromDouble + ((toDouble - fromDouble) * p);
                if (res < 0) { res = 0; }
                cellModel.ContentOpacity = res;
            };
            cellsEffect2.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                if (previousState == ColumnStates.Detached || previousState == ColumnStates.Hidden)
                {
                    switch (showingStyle)
                    {
                        case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                            cell.ContentOpacity = -1;
                            break;
                        case ColumnShowingAnimationMode.FadeIn:
                            cell.ContentOpacity = 0;
                            break;
                    }
                }

                return cell.ContentOpacity;

            };
			if(grid.Model.IsRangeValid())
			{
				cellsEffect2.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
				cellsEffect2.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
			}
            group.Add(cellsEffect2);
            if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn)
            {
                cellsEffect2.IsItemDelayInverted = true;
            }
            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect2);
        }

        /// <summary>
        /// Replaces oldColumn with newColumn. Old is marked Hiding and new Showing right away.
        /// Phases are resolved from the new column's settings, then the old column's, then the
        /// argument, then the defaults. The mode is chosen, and the new ColumnInfo is placed one
        /// step to the side. If the old column is itself still being exchanged in, this whole
        /// exchange is deferred as an action on the old column's queue; otherwise it starts now.
        /// </summary>
        internal void StartExchangingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo oldColumn, ColumnInfo newColumn, ColumnStates oldColumnPreviousState)
        {
           
            GridAnimationPhaseSettings postSettings;
            GridAnimationPhaseSettings mainSettings;
            // Either column being null ends the call before an id is taken.
            if (oldColumn == null || newColumn == null) { return; }
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            oldColumn.State = ColumnStates.Hiding;
            newColumn.State = ColumnStates.Showing;
            Column actualNewColumn = grid.ColumnController.GetColumnById(newColumn.UniqueID);
            Column actualOldColumn = grid.ColumnController.GetColumnById(oldColumn.UniqueID);

            if (actualNewColumn.AnimationSettings != null && actualNewColumn.AnimationSettings.ColumnExchangingCleanupPhase != null) { postSettings = actualNewColumn.AnimationSettings.ColumnExchangingCleanupPhase; }
            else if (actualOldColumn.AnimationSettings != null && actualOldColumn.AnimationSettings.ColumnExchangingCleanupPhase != null) { postSettings = actualOldColumn.AnimationSettings.ColumnExchangingCleanupPhase; }
            else if (animationSettings != null && animationSettings.ColumnExchangingCleanupPhase != null) { postSettings = animationSettings.ColumnExchangingCleanupPhase; }
            else { postSettings = _defaultColumnSettings.ColumnExchangingCleanupPhase; }

            if (actualNewColumn.AnimationSettings != null && actualNewColumn.AnimationSettings.ColumnExchangingMainPhase != null) { mainSettings = actualNewColumn.AnimationSettings.ColumnExchangingMainPhase; }
            else if (actualOldColumn.AnimationSettings != null && actualOldColumn.AnimationSettings.ColumnExchangingMainPhase != null) { mainSettings = actualOldColumn.AnimationSettings.ColumnExchangingMainPhase; }
            else if (animationSettings != null && animationSettings.ColumnExchangingMainPhase != null) { mainSettings = animationSettings.ColumnExchangingMainPhase; }
            else { mainSettings = _defaultColumnSettings.ColumnExchangingMainPhase; }

            // Auto is replaced by the new Column's preferred exchanging mode. Only SlideToLeft and
            // SlideToLeftAndCrossfade set fromRight. Every other mode, including the vertical ones
            // and Crossfade, starts the new column at -1 instead of +1.
            ColumnExchangingAnimationMode actualExchangeStyle = grid.ColumnExchangingAnimationMode;
            if (actualExchangeStyle == ColumnExchangingAnimationMode.Auto)
            {
                actualExchangeStyle = actualNewColumn.GetPreferredExchangingAnimationMode();
            }
            bool fromRight = false;
            if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeft ||
            actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeftAndCrossfade)
            {
                fromRight = true;
            }


            if (fromRight)
            {
                newColumn.LeftPercentOffset = 1;
            }
            else
            {
                newColumn.LeftPercentOffset = -1;
            }
            // The old column has an open queue entry, meaning an exchange bringing it in has not
            // finished. The action queued here re-fetches both ColumnInfo objects from the model
            // by UniqueID when it runs, and does nothing if either is gone. Otherwise it reapplies
            // Hiding and Showing to all four state holders before queuing the effects. newColumn
            // must not already own a queue entry, because Dictionary.Add throws on a duplicate
            // key.
            if (_exchangingIn.ContainsKey(oldColumn.UniqueID))
            {
                
                _exchangingIn.Add(newColumn.UniqueID, new List<Action>());
                _exchangingIn[oldColumn.UniqueID].Add(() =>
                      {
                          oldColumn = grid.Model.GetColumnById(oldColumn.UniqueID);
                          newColumn = grid.Model.GetColumnById(newColumn.UniqueID);

                          if (oldColumn == null || newColumn == null) { return; }

                          actualOldColumn.State = ColumnStates.Hiding;
                          oldColumn.State = ColumnStates.Hiding;
                          actualNewColumn.State = ColumnStates.Showing;
                          newColumn.State = ColumnStates.Showing;
                          QueueExchange(grid, oldColumn, newColumn, postSettings, mainSettings, actualNewColumn, actualOldColumn, actualExchangeStyle, fromRight, animationId);
                      }
                      );
               
            }
            else
            {
                // Giving newColumn an empty queue now lets a later exchange that replaces
                // newColumn see the key and wait until this one finishes.
                _exchangingIn.Add(newColumn.UniqueID, new List<Action>());
                QueueExchange(grid, oldColumn, newColumn, postSettings, mainSettings, actualNewColumn, actualOldColumn, actualExchangeStyle, fromRight, animationId);
            }
            
        }

        /// <summary>
        /// Keyed by column UniqueID. A key is present while an exchange bringing that column in has
        /// not finished. Its list holds exchanges waiting on it, which run first-in first-out, one
        /// per completion.
        /// </summary>
        Dictionary<long, List<Action>> _exchangingIn = new Dictionary<long, List<Action>>();
        /// <summary>
        /// Runs the main phase as one group of four cell effects: old cells move, new cells move,
        /// old cells change opacity, and new cells change opacity. When that group finishes, a
        /// subgroup runs the post phase. It moves the old column aside and brings the new column
        /// and its cells to offset 0. Only when the subgroup finishes is the old column hidden and
        /// removed, the new column made Visible, and the next waiting exchange started.
        /// </summary>
        private void QueueExchange(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, GridAnimationPhaseSettings mainSettings, Column actualNewColumn, Column actualOldColumn, ColumnExchangingAnimationMode actualExchangeStyle, bool fromRight, int animationId)
        {
            if (oldColumn == null || newColumn == null) { return; }
            GridEffectGroup group = new GridEffectGroup();
            group.EffectsFinished += (o, e) =>
            {
                // Columns are looked up again at finish time so the post-phase effects target the
                // model's current entries. The helpers return without adding effects when their
                // lookup comes back null.
                ColumnInfo oldColumnToUse = grid.Model.GetColumnById(oldColumn.UniqueID);
                ColumnInfo newColumnToUse = grid.Model.GetColumnById(newColumn.UniqueID);
                GridEffectGroup subGroup = new GridEffectGroup();
                subGroup.EffectsFinished += (obj, ea) =>
                    {
                        actualOldColumn.State = ColumnStates.Hidden;
                        oldColumn.State = ColumnStates.Hidden;
                        grid.Columns.Remove(actualOldColumn);
                        actualNewColumn.State = ColumnStates.Visible;
                        newColumn.State = ColumnStates.Visible;
                        grid.RefreshLayout();
                        // Hand-off between waiting exchanges. If the column that just arrived has
                        // queued actions, the first one is removed and run; otherwise its key is
                        // dropped, so the next exchange replacing it starts immediately. Example:
                        // while A→B runs, B→C is queued under B. When A→B finishes, that action
                        // leaves the list and starts B→C.
                        if (_exchangingIn.ContainsKey(newColumn.UniqueID))
                        {
                            List<Action> things = _exchangingIn[newColumn.UniqueID];

                            if (things.Count == 0)
                            {
                                _exchangingIn.Remove(newColumn.UniqueID);
                            }
                            else
                            {
                                Action a = things[0];
                                things.RemoveAt(0);
                                a();
                            }
                        }
                        grid.OnColumnExchangingAnimationCompleted(actualNewColumn);
                        OnAnimationCompleted(animationId);
                        
                    };
                subGroup.EffectsCanceled += (obj, ea) =>
                {
                    
                    grid.OnColumnExchangingAnimationCanceled(actualNewColumn);
                    OnAnimationCanceled(animationId);
                };
                DoExchangeOldColumnRemoval(grid, oldColumnToUse, newColumnToUse, postSettings, actualOldColumn, fromRight, subGroup);
                DoExchangeCleanupAnimation(grid, oldColumnToUse, newColumnToUse, postSettings, actualNewColumn, actualOldColumn, fromRight, subGroup);
            };
            // If the main phase is cancelled, the grid is told at once, but the old column still
            // slides aside in a subgroup whose finish hides it and removes it from grid.Columns.
            // This path does not set the new column's state and does not run queued actions.
            group.EffectsCanceled += (o, e) =>
            {
                grid.OnColumnExchangingAnimationCanceled(actualNewColumn);
                GridEffectGroup subGroup = new GridEffectGroup();
                subGroup.EffectsFinished += (obj, ea) =>
                {
                    actualOldColumn.State = ColumnStates.Hidden;
                    oldColumn.State = ColumnStates.Hidden;
                    grid.Columns.Remove(actualOldColumn);
                    grid.RefreshLayout();
                };
                subGroup.EffectsCanceled += (obj, ea) =>
                {
                };
                ColumnInfo oldColumnToUse = grid.Model.GetColumnById(oldColumn.UniqueID);
                ColumnInfo newColumnToUse = grid.Model.GetColumnById(newColumn.UniqueID);
                DoExchangeOldColumnRemoval(grid, oldColumnToUse, newColumnToUse, postSettings, actualOldColumn, fromRight, subGroup);
            };
            // Position effect for the old column's cells. A horizontal target is offset by the old
            // column's own LeftPercentOffset. With that offset at 0.25, SlideToLeft aims at -1 -
            // 0.25 = -1.25, and any other mode at 1 + 0.25 = 1.25. Vertical modes override the
            // target with plus or minus (AvailableHeight + FullHeaderHeight) and drop the per-item
            // delay, so all cells in the column move together. Crossfade has no case in Tick, so
            // its cells do not move.
            ColumnCellsEffect cellsEffect1 = new ColumnCellsEffect();
            cellsEffect1.Intent = GridEffectMainIntent.Position;
            cellsEffect1.PopulateFromSettings(mainSettings);
            cellsEffect1.FromCurrentValue = true;
            group.Add(cellsEffect1);

            if (fromRight)
            {
                cellsEffect1.ToValue = -1 - oldColumn.LeftPercentOffset;
            }
            else
            {
                cellsEffect1.ToValue = 1 + oldColumn.LeftPercentOffset;
            }
            bool slideVertical = false;

            switch (actualExchangeStyle)
            {
                case ColumnExchangingAnimationMode.SlideToTop:
                case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                    cellsEffect1.ToValue = ((grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1);
                    slideVertical = true;
                    break;
                case ColumnExchangingAnimationMode.SlideToBottom:
                case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                    cellsEffect1.ToValue = ((grid.AvailableHeight + grid.Model.FullHeaderHeight) * (1));
                    slideVertical = true;
                    break;
            }
            if(slideVertical)
            {
                cellsEffect1.PerItemDelayMilliseconds = 0;
            }
            cellsEffect1.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;
                switch (actualExchangeStyle)
                {


                    case ColumnExchangingAnimationMode.SlideToLeft:
                    case ColumnExchangingAnimationMode.SlideToRight:
                    case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                    case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                        cellModel.LeftPercentOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;




                    case ColumnExchangingAnimationMode.SlideToTop:
                    case ColumnExchangingAnimationMode.SlideToBottom:
                    case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                    case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                        cellModel.TopOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;
                }

            };
            // The start value comes from the animated axis, and Crossfade always starts at 0.
            // Horizontal modes clear the left-pixel and both top offsets. Vertical modes keep
            // TopOffset as the start and clear the left offsets and TopPercentOffset.
            cellsEffect1.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.LeftPercentOffset;
                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTop ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                {
                    offset = cell.TopOffset;
                }
                if (actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade)
                {
                    offset = 0.0;
                }
                switch (actualExchangeStyle)
                {





                    case ColumnExchangingAnimationMode.SlideToLeft:
                    case ColumnExchangingAnimationMode.Crossfade:
                    case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        cell.LeftPercentOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        cell.TopOffset = 0.0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToRight:
                    case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                        cell.LeftPercentOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        cell.TopOffset = 0.0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToTop:
                    case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        offset = cell.TopOffset;
                        cell.TopOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.LeftPercentOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToBottom:
                    case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                        offset = cell.TopOffset;
                        cell.TopOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.LeftPercentOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        break;


                }

                return offset;

            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect1.StartItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect1.LastItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }
            cellsEffect1.OnFinished += (e) =>
            {
            };
            // Top slides invert the item delay for the old cells' position effect, while bottom
            // slides invert it for the new cells' effects and the old cells' opacity effect.
            if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTop ||
                actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade)
            {
                cellsEffect1.IsItemDelayInverted = true;
            }
            grid.EffectManager.AddColumnCellsEffect(oldColumn, cellsEffect1);
            // Position effect for the new column's cells. The target is -1 when fromRight and 1
            // otherwise, and 0 for vertical slides, which also get no per-item delay. Horizontal
            // slides start at 0. For SlideToLeft the ColumnInfo sits at +1 while its cells run 0 →
            // -1, and the post phase later brings both to 0. Crossfade starts at its own target of
            // 1 and has no Tick case, so it does not move.
            ColumnCellsEffect newColumnCellsEffect = new ColumnCellsEffect();
            newColumnCellsEffect.Intent = GridEffectMainIntent.Position;
            newColumnCellsEffect.PopulateFromSettings(mainSettings);
            newColumnCellsEffect.FromCurrentValue = true;
            group.Add(newColumnCellsEffect);
			if(fromRight)
			{
				newColumnCellsEffect.ToValue = -1.0;
			}
			else
			{
				newColumnCellsEffect.ToValue = 1.0;
			}

            if (slideVertical)
            {
                newColumnCellsEffect.ToValue = 0.0;
            }
            if(slideVertical)
            {
                newColumnCellsEffect.PerItemDelayMilliseconds = 0;
            }

            newColumnCellsEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                
                CellModel cellModel = (CellModel)target;
                switch (actualExchangeStyle)
                {


                    case ColumnExchangingAnimationMode.SlideToLeft:
                    case ColumnExchangingAnimationMode.SlideToRight:
                    case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                    case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                        cellModel.LeftPercentOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;




                    case ColumnExchangingAnimationMode.SlideToTop:
                    case ColumnExchangingAnimationMode.SlideToBottom:
                    case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                    case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                        cellModel.TopOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;
                }


            };
            // For the vertical modes the start value is a full grid height on the side opposite
            // the old cells' exit. SlideToTop starts at +(AvailableHeight + FullHeaderHeight) and
            // SlideToBottom at the negative of that, both travelling to 0. In these modes
            // LeftPercentOffset is also set to 1.
            newColumnCellsEffect.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.LeftPercentOffset;
                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTop ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                {
                    offset = cell.TopOffset;

                }
                if (actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade)
                {
                    offset = (double)newColumnCellsEffect.ToValue;
                }
                else
                {
                    offset = 0.0;
                }

                switch (actualExchangeStyle)
                {


                    case ColumnExchangingAnimationMode.SlideToLeft:
                    case ColumnExchangingAnimationMode.Crossfade:
                    case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        cell.LeftPercentOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        cell.TopOffset = 0.0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToRight:
                    case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                        cell.LeftPercentOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.TopPercentOffset = 0.0;
                        cell.TopOffset = 0.0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToTop:
                    case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        offset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * 1;
                        cell.TopOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.LeftPercentOffset = 1;
                        cell.TopPercentOffset = 0;
                        break;
                    case ColumnExchangingAnimationMode.SlideToBottom:
                    case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                        offset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1;
                        cell.TopOffset = offset;
                        cell.LeftOffset = 0.0;
                        cell.LeftPercentOffset = 1;
                        cell.TopPercentOffset = 0;
                        break;


                }


                return offset;

            };

			if(grid.Model.IsRangeValid())
			{
				newColumnCellsEffect.StartItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
				newColumnCellsEffect.LastItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
			}
			
			if(actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
				actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
			{
				newColumnCellsEffect.IsItemDelayInverted = true;
			}
			grid.EffectManager.AddColumnCellsEffect(newColumn, newColumnCellsEffect);

            // Opacity effect for the old cells, writing Opacity rather than ContentOpacity.
            // Crossfade-style modes fade to 0. Plain slides keep or restore 1, going from the
            // current opacity to 1.
            ColumnCellsEffect cellsEffect2 = new ColumnCellsEffect();
            cellsEffect2.Intent = GridEffectMainIntent.Opacity;
            cellsEffect2.PopulateFromSettings(mainSettings);
            cellsEffect2.FromCurrentValue = true;
            cellsEffect2.ToValue = 0.0;
            group.Add(cellsEffect2);
            if (actualExchangeStyle != ColumnExchangingAnimationMode.Crossfade &&
                actualExchangeStyle != ColumnExchangingAnimationMode.SlideToBottomAndCrossfade &&
                actualExchangeStyle != ColumnExchangingAnimationMode.SlideToLeftAndCrossfade &&
                actualExchangeStyle != ColumnExchangingAnimationMode.SlideToRightAndCrossfade &&
                actualExchangeStyle != ColumnExchangingAnimationMode.SlideToTopAndCrossfade)
            {
                cellsEffect2.ToValue = 1.0;
            }
            cellsEffect2.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;
                cellModel.Opacity = fromDouble + ((toDouble - fromDouble) * p);
            };
            cellsEffect2.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                return cell.Opacity;

            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect2.StartItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect2.LastItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }
            cellsEffect2.OnFinished += (e) =>
            {
            };

            if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
               actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
            {
                cellsEffect2.IsItemDelayInverted = true;
            }

            grid.EffectManager.AddColumnCellsEffect(oldColumn, cellsEffect2);


            // Opacity effect for the new cells, running to 1. Crossfade-style modes first write 0
            // in GetInitialValue, so they fade in from nothing. Other modes go from the cell's
            // current opacity.
            ColumnCellsEffect cellsEffect3 = new ColumnCellsEffect();
            cellsEffect3.Intent = GridEffectMainIntent.Opacity;
            cellsEffect3.PopulateFromSettings(mainSettings);
            cellsEffect3.FromCurrentValue = true;
            cellsEffect3.ToValue = 1.0;
            group.Add(cellsEffect3);
            cellsEffect3.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;
                cellModel.Opacity = fromDouble + ((toDouble - fromDouble) * p);
            };
            cellsEffect3.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.Opacity;
                if (actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToRightAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeftAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade)
                {
                    offset = 0.0;
                }

                cell.Opacity = offset;

                return offset;

            };
			
			if(grid.Model.IsRangeValid())
			{
				cellsEffect3.StartItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
				cellsEffect3.LastItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
			}
			if(actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
				actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
			{
				cellsEffect3.IsItemDelayInverted = true;
			}

            grid.EffectManager.AddColumnCellsEffect(newColumn, cellsEffect3);
        }


        /// <summary>
        /// Post-phase column effect that moves the old ColumnInfo's LeftPercentOffset to -1 when
        /// fromRight and to 1 otherwise. When ColumnsSameSize holds, the start value is set equal
        /// to the target, so the effect has nothing to move. A null old column adds no effect, so
        /// the subgroup may finish without it.
        /// </summary>
        private void DoExchangeOldColumnRemoval(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, Column actualOldColumn, bool fromRight, GridEffectGroup subGroup)
        {
            if (oldColumn == null) { return; }
            ColumnEffect oldColumnEffect = new ColumnEffect();
            oldColumnEffect.PopulateFromSettings(postSettings);
            oldColumnEffect.FromCurrentValue = true;
            subGroup.Add(oldColumnEffect);
			if(fromRight)
			{
				oldColumnEffect.ToValue = -1.0;
			}
			else
			{
				oldColumnEffect.ToValue = 1.0;
			}
            oldColumnEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                ColumnInfo col = (ColumnInfo)target;
                col.LeftPercentOffset = offDouble;
            };
            oldColumnEffect.GetInitialValue = (target, model) =>
            {
                if (ColumnsSameSize(oldColumn, newColumn))
                {
                    oldColumn.LeftPercentOffset = (double)oldColumnEffect.ToValue;
                    return oldColumnEffect.ToValue;
                }
                return oldColumn.LeftPercentOffset;
            };
            grid.EffectManager.AddColumnEffect(oldColumn, oldColumnEffect);
        }

        /// <summary>
        /// Post-phase effects that bring the new ColumnInfo and its cells to LeftPercentOffset 0.
        /// As with the old column, equal sizes make both start values equal to 0 at once, so there
        /// is no visible slide. A null new column adds nothing.
        /// </summary>
        private void DoExchangeCleanupAnimation(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, Column actualNewColumn, Column actualOldColumn, bool fromRight, GridEffectGroup subGroup)
        {
            if (newColumn == null) { return; }
            ColumnEffect newColumnEffect = new ColumnEffect();
            newColumnEffect.PopulateFromSettings(postSettings);
            newColumnEffect.FromCurrentValue = true;
            newColumnEffect.ToValue = 0.0;
            subGroup.Add(newColumnEffect);
            newColumnEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                ColumnInfo col = (ColumnInfo)target;
                col.LeftPercentOffset = offDouble;
            };
            newColumnEffect.GetInitialValue = (target, model) =>
            {
                if (ColumnsSameSize(oldColumn, newColumn))
                {
                    newColumn.LeftPercentOffset = (double)newColumnEffect.ToValue;
                    return newColumn.LeftPercentOffset;
                }
                return newColumn.LeftPercentOffset;
            };
            grid.EffectManager.AddColumnEffect(newColumn, newColumnEffect);

            ColumnCellsEffect newColumnCellsPostEffect = new ColumnCellsEffect();
            newColumnCellsPostEffect.PopulateFromSettings(postSettings);
            newColumnCellsPostEffect.FromCurrentValue = true;
            newColumnCellsPostEffect.ToValue = 0.0;
            subGroup.Add(newColumnCellsPostEffect);
            newColumnCellsPostEffect.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                CellModel cell = (CellModel)target;
                cell.LeftPercentOffset = offDouble;
            };
            newColumnCellsPostEffect.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                if (ColumnsSameSize(oldColumn, newColumn))
                {
                    cell.LeftPercentOffset = (double)newColumnCellsPostEffect.ToValue;
                    return cell.LeftPercentOffset;
                }
                return cell.LeftPercentOffset;
            };
            grid.EffectManager.AddColumnCellsEffect(newColumn, newColumnCellsPostEffect);
        }
        /// <summary>
        /// Compares widths, treating a missing width as a star width of 1, and counts a null column
        /// as the same size. Examples: null and 1* gives true; 2* and 2* gives true; 100 px and 2*
        /// gives false; 100 px and 100 px gives true; 100 px and null gives false.
        /// </summary>
        bool ColumnsSameSize(ColumnInfo oldColumn, ColumnInfo newColumn)
        {
            if (oldColumn == null) { return true; }
            if (newColumn == null) { return true; }
            if (oldColumn.Width == null && newColumn.Width == null) { return true; }
            if (oldColumn.Width == null && newColumn.Width.IsStarSized && newColumn.Width.Value == 1) { return true; }
            if (oldColumn.Width == null) { return false; }
            if (oldColumn.Width.IsStarSized && oldColumn.Width.Value == 1 && newColumn.Width == null) { return true; }
            if (newColumn.Width == null) { return false; }
            if (oldColumn.Width.IsStarSized && newColumn.Width.IsStarSized && oldColumn.Width.Value == newColumn.Width.Value) { return true; }
            if (oldColumn.Width.IsStarSized == false && newColumn.Width.IsStarSized == false && oldColumn.Width.Value == newColumn.Width.Value) { return true; }
            return false;
        }
        /// <summary>
        /// Picks the measuring method by fixed position. Left-fixed columns are measured against
        /// the model's Left, right-fixed columns against its Right, and all others by the scrolling
        /// column offset.
        /// </summary>
        int GetColumnOffset(Grid grid, ColumnInfo column)
        {
            if (column.Position == FixedCellPositions.Left)
            {
                return grid.SpatialEngine.GetFixedLeftColumnOffset(column.Index, grid.Model.Left, grid, (VisualModel)grid.Model);
            }
            else if (column.Position == FixedCellPositions.Right)
            {
                return grid.SpatialEngine.GetFixedRightColumnOffset(column.Index, grid.Model.Right, grid, (VisualModel)grid.Model);
            }
            return grid.SpatialEngine.GetColumnOffset(column.Index, grid, (VisualModel)grid.Model);
        }
        /// <summary>
        /// Animates a column already placed at its new index so that it appears to travel from its
        /// old left edge. The column starts offset by its displacement and slides to 0. A spacer at
        /// the old index shrinks while a spacer in the new zone grows. The cells effect waits for
        /// the hold. Until it begins, the column's tick moves the cells' offsets the opposite way
        /// to the column. When the group finishes, every spacer for the column is removed and the
        /// Column becomes Visible.
        /// </summary>
        internal void StartMovingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, ColumnStates previousState)
        {
            if (column == null) { return; }

            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);
            

            Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);

            GridAnimationPhaseSettings prePhase;
            GridAnimationPhaseSettings mainPhase;
            if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnMovingPrePhase != null) { prePhase = actualColumn.AnimationSettings.ColumnMovingPrePhase; }
            else if (animationSettings != null && animationSettings.ColumnMovingPrePhase != null) { prePhase = animationSettings.ColumnMovingPrePhase; }
            else { prePhase = _defaultColumnSettings.ColumnMovingPrePhase; }

            if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnMovingMainPhase != null) { mainPhase = actualColumn.AnimationSettings.ColumnMovingMainPhase; }
            else if (animationSettings != null && animationSettings.ColumnMovingMainPhase != null) { mainPhase = animationSettings.ColumnMovingMainPhase; }
            else { mainPhase = _defaultColumnSettings.ColumnMovingMainPhase; }

            ColumnMovingAnimationMode movingStyle = grid.ColumnMovingAnimationMode;


            GridEffectGroup group = new GridEffectGroup();
            // The column is looked up again by UniqueID at finish time, and its spacers are
            // removed from the model before the Column is marked Visible and layout is refreshed.
            group.EffectsFinished += (o, e) =>
            {
                ColumnInfo columnToUse = grid.Model.GetColumnById(column.UniqueID);
                List<GridColumnSpacer> spacersForColumn = grid.Model.GetSpacersForColumn(columnToUse);
                for (int i = 0; i < spacersForColumn.Count; i++)
                {
                    grid.Model.RemoveSpacer(spacersForColumn[i]);
                }
                actualColumn.State = ColumnStates.Visible;
                grid.RefreshLayout();
                grid.OnColumnMovingAnimationCompleted(actualColumn);
                OnAnimationCompleted(animationId);
                
            };
            group.EffectsCanceled += (o, e) =>
            {
                grid.OnColumnMovingAnimationCanceled(actualColumn);
                OnAnimationCanceled(animationId);
            };
            int newColumnOffset = 0;
            // The destination offset is measured with LeftPercentOffset temporarily at 0, then the
            // cached value is restored so the running position is untouched.
            double offsetCache = column.LeftPercentOffset;
            column.LeftPercentOffset = 0;

            newColumnOffset = GetColumnOffset(grid, column);

            column.LeftPercentOffset = offsetCache;

            int indexOfOldColumn = actualColumn.OldIndex;
            bool moveLeft = false;

            // The column moves left when its new index is below OldIndex.
            if (column.Index < indexOfOldColumn)
            {
                moveLeft = true;
            }

            // A column coming from Moving keeps the spacers it already has. Otherwise a spacer is
            // opened at the old index, sized to the column's width plus spacing minus its shift
            // amount, and flagged when the width is null or star-sized.
            if (previousState != ColumnStates.Moving)
            {

                grid.Model.CreateSpacer(indexOfOldColumn, column, column.ActualWidth + grid.Model.ColumnSpacing - column.GetShiftAmount(grid.Model), column.Width == null || column.Width.IsStarSized, moveLeft);
            }

            // Every spacer of this column is first flagged as shrinking. The spacer in the
            // destination zone owned by this column is then un-flagged so it can grow. If there is
            // none, a zero-width one is created with the opposite direction flag.
            var columnSpacers = grid.Model.GetSpacersForColumn(column);
            for (int i = 0; i < columnSpacers.Count; i++)
            {
                columnSpacers[i].IsShrinking = true;
            }
            int shrinkingSpacerZoneIndex = column.Index;
            GridColumnSpacer shrinkingSpacer = null;

            var spacersForCurrentZone = grid.Model.Spacers[shrinkingSpacerZoneIndex];
            if (spacersForCurrentZone.Count > 0)
            {
                for (int i = 0; i < spacersForCurrentZone.Count; i++)
                {
                    if (spacersForCurrentZone[i].OwningColumnId == column.UniqueID)
                    {
                        shrinkingSpacer = spacersForCurrentZone[i];
                        break;
                    }
                }
            }
            if (shrinkingSpacer != null)
            {
                shrinkingSpacer.IsShrinking = false;
            }
            else
            {
                grid.Model.CreateSpacer(shrinkingSpacerZoneIndex, column, 0, column.Width == null || column.Width.IsStarSized, !moveLeft).IsShrinking = false;
            }

            // Example: an old left of 400, a new offset of 100 and a width of 100 give a
            // displacement of -300. The offset is then 300, and LeftPercentOffset is 300 / 100 =
            // 3.0, which the pre phase brings to 0.
            int displacement = newColumnOffset - actualColumn.OldLeftPosition;
            double offset = -1 * displacement;
            column.LeftPercentOffset = offset / column.ActualWidth;
            column.State = ColumnStates.Moving;

            ColumnEffect columnEffect;
            columnEffect = new ColumnEffect();
            columnEffect.PopulateFromSettings(prePhase);
            columnEffect.FromCurrentValue = true;
            columnEffect.ToValue = 0.0;
            // Shared between the two Tick callbacks. cellsTicking records whether the cells effect
            // has started. prevOffset holds the column offset from the last tick. prevLeft threads
            // the left value through UpdateSpacersFromIntersection.
            double width = column.ActualWidth;
            bool cellsTicking = false;
            double prevOffset = 0.0;
            int prevIndex = column.Index;
            int prevLeft = grid.SpatialEngine.GetColumnOffset(column.Index, grid, (VisualModel)grid.Model);

            // Spacer sizes are brought in line with the starting overlap before any tick runs.
            double intersection = GetVisualIntersectionWithColumnZone(grid, column, column.Index);
            prevLeft = UpdateSpacersFromIntersection(grid, column, prevLeft, grid.Model.GetSpacersForColumn(column), intersection);


            group.Add(columnEffect);
            // Each tick interpolates the column offset. If the column area's start has moved since
            // the displacement was taken, the from value is rebased so the column continues from
            // where it is now. Example: at p 0.5 with a new left-offset fraction of 0.2, revisedTo
            // is 0.2 / (1 - 0.5) = 0.4. Interpolating 0.4 toward 0 at p 0.5 gives 0.2, matching
            // the present position.
            columnEffect.Tick = (p, from, to, target, model) =>
            {


                double toDouble = (double)to;
                double fromDouble = (double)from;
                ColumnInfo col = (ColumnInfo)target;
                col.LeftPercentOffset = fromDouble + ((toDouble - fromDouble) * p);

                if (col.ActualWidth > 0)
                {

                    int currentLeft = grid.SpatialEngine.GetStartOfColumnArea(col.Index, grid, (VisualModel)model);
                    if (currentLeft - actualColumn.OldLeftPosition != displacement)
                    {
                        int newDisplacement = currentLeft - actualColumn.OldLeftPosition;
                        int leftOffset = displacement - newDisplacement;

                        double leftOffsetPercentage = prevOffset + ((double)leftOffset / (double)(col.ActualWidth));

                        double revisedTo = leftOffsetPercentage / (1.0 - p);

                        columnEffect.UpdateFromValue(revisedTo, (VisualModel)model, col.UniqueID);

                        col.LeftPercentOffset = leftOffsetPercentage;
                        prevOffset = leftOffsetPercentage;
                        displacement = newDisplacement;
                        col.LeftPercentOffset = revisedTo + ((toDouble - revisedTo) * p);
                    }

                    // Until the cells effect has produced a tick with p above 0, each cell's
                    // LeftPercentOffset is moved by the opposite of this tick's column movement.
                    if (!cellsTicking)
                    {
                        List<CellModel> cellsForColumn = grid.Model.GetCellsForColumn(col);
                        for (int i = 0; i < cellsForColumn.Count; i++)
                        {
                            cellsForColumn[i].LeftPercentOffset += prevOffset - col.LeftPercentOffset;
                        }
                    }
                    prevOffset = col.LeftPercentOffset;
                    prevIndex = col.Index;

                    // After the column moves, its overlap with its zone is measured again and the
                    // spacers are resized to match.
                    List<GridColumnSpacer> colSpacers = grid.Model.GetSpacersForColumn(col);
                    intersection = GetVisualIntersectionWithColumnZone(grid, col, col.Index);
                    prevLeft = UpdateSpacersFromIntersection(grid, col, prevLeft, colSpacers, intersection);
                }
            };
            // Seeds prevOffset with the start value, so the first tick's cell adjustment measures
            // only that tick's movement.
            columnEffect.GetInitialValue = (target, model) =>
            {
                prevOffset = column.LeftPercentOffset;
                return column.LeftPercentOffset;
            };
            grid.EffectManager.AddColumnEffect(column, columnEffect);


            // Cells effect that waits until after the hold. It skips its ticks until one arrives
            // with p above 0. After that, cellsTicking stays true, so the column's tick stops
            // moving the cells and this effect takes them to 0.
            ColumnCellsEffect cellsEffect;
            cellsEffect = new ColumnCellsEffect();
            cellsEffect.ShouldWaitTillAfterHold = true;
			cellsEffect.PopulateFromSettings(mainPhase);
            cellsEffect.FromCurrentValue = true;
            cellsEffect.ToValue = 0.0;
            group.Add(cellsEffect);
            cellsEffect.Tick = (p, from, to, target, model) =>
            {
                if (p > 0)
                {
                               cellsTicking = true;
                               }

                               if (cellsTicking)
                               {
                               double toDouble = (double)to;
                                       double fromDouble = (double)from;
                    CellModel cellModel = (CellModel)target;
                    double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                    cellModel.LeftPercentOffset = offDouble;
                }
            };
            cellsEffect.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                return cell.LeftPercentOffset;
            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }
            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);
        }

        /// <summary>
        /// Grows the non-shrinking spacer to the visual overlap and scales the shrinking spacers
        /// down by the growth. Example: a growing spacer at 20 with an overlap of 50 becomes 50, a
        /// change of 30. Shrinking spacers of 60 and 30 total 90, so the ratio is (90 - 30) / 90 =
        /// 2/3 and they become 40 and 20. With no shrinking width, the ratio is 0. An overlap of 0
        /// leaves every spacer as it is.
        /// </summary>
        private int UpdateSpacersFromIntersection(Grid grid, ColumnInfo col, int prevLeft, List<GridColumnSpacer> columnSpacers, double intersection)
        {

            if (intersection > 0)
            {
                double sizeChangeFromVisualIntersection = 0;
                for (int i = 0; i < columnSpacers.Count; i++)
                {
                    if (columnSpacers[i].IsShrinking == false && intersection > columnSpacers[i].ActualWidth)
                    {
                        sizeChangeFromVisualIntersection = Math.Abs(columnSpacers[i].ActualWidth - intersection);
                        columnSpacers[i].ActualWidth = intersection;
                    }
                }

                double totalSpacerWidth = 0;
                for (int i = 0; i < columnSpacers.Count; i++)
                {
                    if (columnSpacers[i].IsShrinking)
                    {
                        totalSpacerWidth += columnSpacers[i].ActualWidth;
                    }
                }
                double spacerWidth = (totalSpacerWidth - sizeChangeFromVisualIntersection);
                if (spacerWidth < 0)
                {
                    spacerWidth = 0;
                }
                double ratio = 1;
                if (totalSpacerWidth == 0)
                {
                    ratio = 0;
                }
                else
                {
                    ratio = (spacerWidth / totalSpacerWidth);
                }
                for (int i = 0; i < columnSpacers.Count; i++)
                {
                    if (columnSpacers[i].IsShrinking)
                    {
                        columnSpacers[i].ActualWidth = (columnSpacers[i].ActualWidth * ratio);
                    }
                }
            }
            // Only the column whose UniqueID is 0 has prevLeft re-read from the spatial engine.
            // For any other column the value passed in is returned unchanged.
            if (col.UniqueID == 0)
            {
                prevLeft = grid.SpatialEngine.GetColumnOffset(col.Index, grid, (VisualModel)grid.Model);
            }

            return prevLeft;
        }
        /// <summary>
        /// Overlap, in pixels, between the column's current span and the start of its zone, floored
        /// at 0. Example: a zone starting at 300 and a column at 250 with width 100 give 250 + 100
        /// - 300 = 50. A zone at 200 and a column at 250 give 200 + 100 - 250 = 50.
        /// </summary>
        private double GetVisualIntersectionWithColumnZone(Grid grid, ColumnInfo column, int zoneIndex)
        {
            int colZoneLeft = grid.SpatialEngine.GetStartOfColumnArea(zoneIndex, grid, (VisualModel)grid.Model);

            int columnWidth = column.ActualWidth;

            int columnLeft = grid.SpatialEngine.GetColumnOffset(column.Index, grid, (VisualModel)grid.Model);
            if (colZoneLeft > columnLeft)
            {
                return Math.Max(0, (columnLeft + columnWidth) - colZoneLeft);
            }
            return Math.Max(0, (colZoneLeft + columnWidth) - columnLeft);
        }
        /// <summary>
        /// Animates a column being hidden. In the main phase, its cells slide and their content
        /// fades. In the post phase, the ColumnInfo slides a full width aside. When the group
        /// finishes, both state holders become Hidden and the Column is removed from grid.Columns
        /// if ActualShouldRemoveWhenHidden is set. A null column returns before an id is taken.
        /// </summary>
        internal void StartHidingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, bool shouldRemove, ColumnStates previousState)
        {
            if (column == null) { return; }
            
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);
            

            Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);

            GridAnimationPhaseSettings hideMainSettings;
            GridAnimationPhaseSettings hidePostSettings;
            if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnHidingMainPhase != null) { hideMainSettings = actualColumn.AnimationSettings.ColumnHidingMainPhase; }
            else if (animationSettings != null && animationSettings.ColumnHidingMainPhase != null) { hideMainSettings = animationSettings.ColumnHidingMainPhase; }
            else { hideMainSettings = _defaultColumnSettings.ColumnHidingMainPhase; }

            if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnHidingPostPhase != null) { hidePostSettings = actualColumn.AnimationSettings.ColumnHidingPostPhase; }
            else if (animationSettings != null && animationSettings.ColumnHidingPostPhase != null) { hidePostSettings = animationSettings.ColumnHidingPostPhase; }
            else { hidePostSettings = _defaultColumnSettings.ColumnHidingPostPhase; }

            ColumnHidingAnimationMode hidingStyle = grid.ColumnHidingAnimationMode;


            GridEffectGroup group = new GridEffectGroup();
            group.EffectsFinished += (o, e) =>
            {

                actualColumn.State = ColumnStates.Hidden;
                column.State = ColumnStates.Hidden;
                if (actualColumn.ActualShouldRemoveWhenHidden)
                {
                    grid.Columns.Remove(actualColumn);
                }
                grid.RefreshLayout();
                grid.OnColumnHidingAnimationCompleted(actualColumn);
                OnAnimationCompleted(animationId);
                
            };
            group.EffectsCanceled += (o, e) =>
            {
                grid.OnColumnHidingAnimationCanceled(actualColumn);
                OnAnimationCanceled(animationId);
            };
            if (hidingStyle == ColumnHidingAnimationMode.Auto)
            {
                hidingStyle = actualColumn.GetPreferredHidingAnimationMode();
            }
            // The main-phase target depends on the mode: -1 or 1 of width for horizontal slides,
            // and plus or minus (AvailableHeight + FullHeaderHeight) pixels for vertical ones.
            // FadeOut keeps 0, and its Tick case writes nothing, so its cells stay in place.
            double hideValue = 0;
            switch (hidingStyle)
            {
                case ColumnHidingAnimationMode.SlideToLeft:
                case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                    hideValue = -1;
                    break;
                case ColumnHidingAnimationMode.SlideToRight:
                case ColumnHidingAnimationMode.SlideToRightAndFadeOut:
                    hideValue = 1;
                    break;
                case ColumnHidingAnimationMode.SlideToTop:
                case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                    hideValue = ((grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1);
                    break;
                case ColumnHidingAnimationMode.SlideToBottom:
                case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                    hideValue = ((grid.AvailableHeight + grid.Model.FullHeaderHeight) * (1));
                    break;
            }
            ColumnCellsEffect cellsEffect1;



            cellsEffect1 = new ColumnCellsEffect();
            cellsEffect1.PopulateFromSettings(hideMainSettings);
            cellsEffect1.Intent = GridEffectMainIntent.Position;
            cellsEffect1.FromCurrentValue = true;
            cellsEffect1.ToValue = hideValue;
            group.Add(cellsEffect1);
            cellsEffect1.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;


                switch (hidingStyle)
                {


                    case ColumnHidingAnimationMode.SlideToLeft:
                    case ColumnHidingAnimationMode.SlideToRight:
                    case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                    case ColumnHidingAnimationMode.SlideToRightAndFadeOut:
                        cellModel.LeftPercentOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;




                    case ColumnHidingAnimationMode.SlideToTop:
                    case ColumnHidingAnimationMode.SlideToBottom:
                    case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                    case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                        cellModel.TopOffset = fromDouble + ((toDouble - fromDouble) * p);
                        break;
                    case ColumnHidingAnimationMode.FadeOut:
                        break;
                }

            };
            // The start value is the current offset on the axis the mode animates, so a hide that
            // interrupts another motion continues from where the cells are.
            cellsEffect1.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.LeftPercentOffset;
                if (hidingStyle == ColumnHidingAnimationMode.SlideToTop ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToBottom ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToTopAndFadeOut ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut)
                {
                    offset = cell.TopOffset;
                }
                return offset;

            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect1.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect1.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }

            if (hidingStyle == ColumnHidingAnimationMode.SlideToBottom ||
               hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut)
            {
                cellsEffect1.IsItemDelayInverted = true;
            }
            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect1);


            // The post-phase target is +1 for right slides and -1 for every other mode, including
            // FadeOut and the vertical slides.
            double hideValuePost = 0;
            switch (hidingStyle)
            {
                case ColumnHidingAnimationMode.SlideToLeft:
                case ColumnHidingAnimationMode.SlideToTop:
                case ColumnHidingAnimationMode.SlideToBottom:
                case ColumnHidingAnimationMode.FadeOut:
                case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                    hideValuePost = -1;
                    break;
                case ColumnHidingAnimationMode.SlideToRight:
                case ColumnHidingAnimationMode.SlideToRightAndFadeOut:
                    hideValuePost = 1;
                    break;
            }

            ColumnEffect columnEffect2;
            columnEffect2 = new ColumnEffect();
            columnEffect2.PopulateFromSettings(hidePostSettings);
            columnEffect2.FromCurrentValue = true;
            columnEffect2.ToValue = hideValuePost;
            group.Add(columnEffect2);
            columnEffect2.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                double offDouble = fromDouble + ((toDouble - fromDouble) * p);
                ColumnInfo col = (ColumnInfo)target;
                col.LeftPercentOffset = offDouble;
            };
            columnEffect2.GetInitialValue = (target, model) =>
            {
                return column.LeftPercentOffset;
            };
            grid.EffectManager.AddColumnEffect(column, columnEffect2);

            // Content-opacity effect targeting 0 for fade modes and 1 otherwise. Tick clamps
            // negatives to 0. For Hidden or Detached columns in a fade mode, the start is forced
            // to 1 so the fade runs over the full range.
            ColumnCellsEffect cellsEffect2;
            cellsEffect2 = new ColumnCellsEffect();
            cellsEffect2.Intent = GridEffectMainIntent.Opacity;
            cellsEffect2.PopulateFromSettings(hideMainSettings);
            cellsEffect2.FromCurrentValue = true;
            if (hidingStyle == ColumnHidingAnimationMode.FadeOut ||
                hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut ||
                hidingStyle == ColumnHidingAnimationMode.SlideToLeftAndFadeOut ||
                hidingStyle == ColumnHidingAnimationMode.SlideToRightAndFadeOut ||
                hidingStyle == ColumnHidingAnimationMode.SlideToTopAndFadeOut)
            {
                cellsEffect2.ToValue = 0.0;
            }
            else
            {
                cellsEffect2.ToValue = 1.0;
            }

            cellsEffect2.Tick = (p, from, to, target, model) =>
            {
                double toDouble = (double)to;
                double fromDouble = (double)from;
                CellModel cellModel = (CellModel)target;
                double res = fromDouble + ((toDouble - fromDouble) * p);
                if (res < 0) { res = 0; }
                cellModel.ContentOpacity = res;

            };
            cellsEffect2.GetInitialValue = (target, model) =>
            {
                CellModel cell = (CellModel)target;
                double offset = cell.ContentOpacity;
                if (previousState == ColumnStates.Detached || previousState == ColumnStates.Hidden)
                {
                    switch (hidingStyle)
                    {
                        case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                        case ColumnHidingAnimationMode.SlideToRightAndFadeOut:
                        case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                        case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                            cell.ContentOpacity = 1;
                            break;
                        case ColumnHidingAnimationMode.FadeOut:
                            cell.ContentOpacity = 1;
                            break;
                    }
                }
                return cell.ContentOpacity;

            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect2.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect2.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }
            group.Add(cellsEffect2);

            if (hidingStyle == ColumnHidingAnimationMode.SlideToBottom ||
               hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut)
            {
                cellsEffect2.IsItemDelayInverted = true;
            }

            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect2);

        }

        /// <summary>
        /// Animates a single property on a column's cells, for header cells or content cells
        /// depending on isHeaderChange. The Tick is chosen from the property's type and the grid's
        /// update mode. Later checks replace earlier choices: FontValue first gets the stepped Tick
        /// and is then given the font-interpolating one. The main phase starts from the defaults
        /// and is taken from grid.ColumnAnimationSettings when that defines one.
        /// </summary>
        internal void AnimateColumnCellsPropertyChange(Grid grid, ColumnInfo column, string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue, bool isHeaderChange)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);
            

            
            GridAnimationPhaseSettings mainPhase = _defaultColumnSettings.ColumnPropertyUpdatingMainPhase;
            if (grid.ColumnAnimationSettings != null && grid.ColumnAnimationSettings.ColumnPropertyUpdatingMainPhase != null) { mainPhase = grid.ColumnAnimationSettings.ColumnPropertyUpdatingMainPhase; }

            ColumnPropertyUpdatingAnimationMode animProp = grid.ColumnPropertyUpdatingAnimationMode;


            ColumnCellsEffect cellsEffect1;
            cellsEffect1 = new ColumnCellsEffect();
            cellsEffect1.PopulateFromSettings(mainPhase);
            cellsEffect1.Intent = GridEffectMainIntent.ColumnPropertyChange;
            // Setting SubIntentModifier to the property name, with a match required to cancel,
            // ties cancellation to effects with matching sub-intents. Header changes also carry
            // their own sub-intent.
            cellsEffect1.SubIntentMustMatchToCancel = true;
            if (isHeaderChange) { cellsEffect1.SubIntent = GridEffectSubIntent.HeaderPropertyChange; }
            cellsEffect1.SubIntentModifier = propertyName;
            cellsEffect1.FromCurrentValue = true;
            cellsEffect1.ToValue = newValue;
            cellsEffect1.OnFinished += (t) =>
            {
                OnAnimationCompleted(animationId);
            };
            cellsEffect1.OnCanceled += (t, c) =>
            {
                OnAnimationCanceled(animationId);
            };

            // A grid mode of None is treated as Interpolate. Turning animation off is handled by
            // the zero-duration check near the end instead.
            if(animProp == ColumnPropertyUpdatingAnimationMode.None)
            {
                animProp = ColumnPropertyUpdatingAnimationMode.Interpolate;
            }
            if (propertyAnimationType == CellPropertyAnimationType.None)
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    cell.SetPropertyValue(propertyName, to);
                };
            }

            // These types switch from the old value to the new one halfway through. For example, a
            // bool shows the old value at p 0.4 and the new one at p 0.6. Date, number and font
            // values join this group unless the mode is InterpolateDeep.
            if (propertyAnimationType == CellPropertyAnimationType.BoolValue
                || propertyAnimationType == CellPropertyAnimationType.EnumValue
                || propertyAnimationType == CellPropertyAnimationType.ObjectValue
                || propertyAnimationType == CellPropertyAnimationType.StringValue
                || (
                animProp != ColumnPropertyUpdatingAnimationMode.InterpolateDeep &&
                (propertyAnimationType == CellPropertyAnimationType.DateValue
                || propertyAnimationType == CellPropertyAnimationType.NumberValue
                || propertyAnimationType == CellPropertyAnimationType.FontValue)
                )
                )
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    if (p > .5)
                    {
                        cell.SetPropertyValue(propertyName, to);
                    }
                    else
                    {
                        cell.SetPropertyValue(propertyName, from);
                    }
                };
            }
            // Numbers interpolate smoothly only in InterpolateDeep mode. Doubles always do,
            // through the block that follows.
            if(animProp == ColumnPropertyUpdatingAnimationMode.InterpolateDeep && propertyAnimationType == CellPropertyAnimationType.NumberValue)
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    double fromNum = (double)from;
                    double toNum = (double)to;
                    double calcVal = fromNum + ((toNum - fromNum) * p);
                    cell.SetPropertyValue(propertyName, calcVal);
                };
            }
            if (propertyAnimationType == CellPropertyAnimationType.DoubleValue)
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    double fromNum = (double)from;
                    double toNum = (double)to;
                    double calcVal = fromNum + ((toNum - fromNum) * p);
                    cell.SetPropertyValue(propertyName, calcVal);
                };
            }
            if (propertyAnimationType == CellPropertyAnimationType.IntValue)
            {
                // Interpolated ints are rounded with Math.Round, which rounds halves to even. From
                // 10 to 20 at p 0.25 gives 12.5, which becomes 12.
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    int fromNum = (int)from;
                    int toNum = (int)to;
                    int calcVal = (int)Math.Round(fromNum + ((toNum - fromNum) * p));
                    cell.SetPropertyValue(propertyName, calcVal );
                };
            }
            if (propertyAnimationType == CellPropertyAnimationType.BrushValue)
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    Brush fromB = (Brush)from;
                    Brush toB = (Brush)to;
                    // Brushes are blended in sRGB through BrushUtil.GetInterpolation.
                    Brush targ = BrushUtil.GetInterpolation(fromB, p, toB, InterpolationMode.SRGB);
                    cell.SetPropertyValue(propertyName, targ);
                };
            }
            if (propertyAnimationType == CellPropertyAnimationType.FontValue )
            {
                cellsEffect1.Tick = (p, from, to, target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    if (isHeaderChange != cell.Path.IsHeaderCell) { return; }
                    FontInfo fromB = (FontInfo)from;
                    FontInfo toB = (FontInfo)to;
                    FontInfo targ = new FontInfo();
                    FontUtil.InterpolateFont(targ, p, fromB, toB);
                    cell.SetPropertyValue(propertyName, targ);
                };
            }
            // The start value is read from the cell through GetPropertyValue. The cell's old value
            // is used rather than the oldValue argument.
            cellsEffect1.GetInitialValue = (target, model) =>
            {
                return ((CellModel)target).GetPropertyValue(propertyName);

            };
            if (grid.Model.IsRangeValid())
            {
                cellsEffect1.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                cellsEffect1.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
            }

            // don't animate
            if (grid.IsColumnPropertyUpdatingAnimationEnabled == false || propertyAnimationType == CellPropertyAnimationType.None)
            {
                cellsEffect1.DurationMilliseconds = 0;
            }

            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect1);
        }

        /// <summary>
        /// Refreshes the cells of rows startRow through endRow inclusive, one row effect each, all
        /// in one group for the completed and canceled events. An endRow below startRow creates no
        /// effects, and the group is left empty. The Tick does nothing: the refresh happens in
        /// GetInitialValue. There, each content cell's data row is re-resolved, the latest value is
        /// fetched from the adapter, and it is passed to OnModelDataRefresh.
        /// </summary>
        public void StartRowDataChangeAnimations(Grid grid, int startRow, int endRow)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            GridAnimationPhaseSettings settings = _rowDataAnimationSettings;
            VisualModel model = grid.Model;

            GridEffectGroup group = new GridEffectGroup();
            group.EffectsCanceled += (o, e) =>
            {
                OnAnimationCanceled(animationId);
            };
            group.EffectsFinished += (o, e) =>
            {
                OnAnimationCompleted(animationId);
            };
            for (int i = startRow; i <= endRow; i++)
            {
                RowCellsEffect effect;
                effect = new RowCellsEffect();
                group.Add(effect);
                effect.Intent = GridEffectMainIntent.DataChange;
                effect.PopulateFromSettings(settings);
                effect.FromCurrentValue = true;
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                };
                effect.GetInitialValue = (target, m) =>
                {
                    CellModel cellModel = (CellModel)target;
                    //update the cell model with the latest value
                    if (cellModel.Path.IsContentCell)
                    {
						Column column = grid.GetContainingColumn(cellModel.Path);
                        int dataRow = grid.Adapter.GetDataRow(cellModel.Path);
                        cellModel.DataRow = dataRow;
                        object latestValue = grid.Adapter.ResolveValue(dataRow, column.Key); 
                        grid.OnModelDataRefresh(cellModel, latestValue);
                    }
                    return cellModel.RenderValue;

                };

                // Each effect spans the row from the model's left column to its right column. The
                // absolute row index is converted to a section-relative RowPath first.
                RowPath path = grid.GetRowPathForAbsoluteRow(i);
				if(grid.Model.IsRangeValid())
				{
					effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, path.Section, path.Row);
					effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, path.Section, path.Row);
				}
                
                if (grid.IsRowSelectionAnimationEnabled == false)
                {
                    effect.DurationMilliseconds = 0;
                }
                grid.EffectManager.AddRowCellsEffect(path, effect);
            }


        }
        /// <summary>
        /// Snaps a column and its cells back to rest. Both effects use the zero-duration private
        /// phase and have empty Ticks. Their GetInitialValue callbacks clear the column's offsets
        /// and refresh layout, then clear the cells' offsets and restore full content opacity.
        /// </summary>
        public void StartEnsureCellShownAnimations(Grid grid, ColumnInfo column)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            GridAnimationPhaseSettings settings = _ensureCellShownSettings;
            VisualModel model = grid.Model;

            GridEffectGroup group = new GridEffectGroup();
            group.EffectsFinished += (o, e) =>
            {
                OnAnimationCompleted(animationId);
            };
            group.EffectsCanceled += (o, e) =>
            {
                OnAnimationCanceled(animationId);
            };

            Column columnActual = grid.ColumnController.GetColumnById(column.UniqueID);
            ColumnEffect columnEffect;
            columnEffect = new ColumnEffect();
            group.Add(columnEffect);
            columnEffect.PopulateFromSettings(settings);
            columnEffect.FromCurrentValue = true;
            columnEffect.ToValue = 1.0;
            columnEffect.Tick = (p, from, to, target, m) =>
            {

            };
            columnEffect.GetInitialValue = (target, m) =>
            {
                ColumnInfo col = (ColumnInfo)target;
                col.LeftOffset = 0;
                col.LeftPercentOffset = 0;
                col.TopOffset = 0;
                grid.RefreshLayout();
                return col.LeftOffset;

            };
            grid.EffectManager.AddColumnEffect(column, columnEffect);



            ColumnCellsEffect cellsEffect;
            cellsEffect = new ColumnCellsEffect();
            group.Add(cellsEffect);
            cellsEffect.Intent = GridEffectMainIntent.Position;
            cellsEffect.PopulateFromSettings(settings);
            cellsEffect.FromCurrentValue = true;
            cellsEffect.ToValue = 1.0;

            cellsEffect.Tick = (p, from, to, target, m) =>
            {

            };
            cellsEffect.GetInitialValue = (target, m) =>
            {
                CellModel cell = (CellModel)target;
                cell.LeftOffset = 0;
                cell.LeftPercentOffset = 0;
                cell.TopOffset = 0;
                cell.TopPercentOffset = 0;
                cell.ContentOpacity = 1;
                return cell.LeftOffset;

            };
            grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);


        }
        /// <summary>
        /// Reveals cells as their data arrives, with one effect per model column taking
        /// VirtualizationPercentage to 0. Before reading the start value, GetInitialValue pulls the
        /// latest value for each content cell. A cell still holding a placeholder is set to 1, and
        /// its Tick forces p to 0, so it stays at its start value while the rest animate.
        /// </summary>
        public void StartActualizationAnimations(Grid grid, int startIndex, int endIndex, bool forceZeroDuration)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            GridAnimationPhaseSettings settings = _defaultSettings.CellDataLoadedMainPhase;
            if (grid.AnimationSettings != null && grid.AnimationSettings.CellDataLoadedMainPhase != null) { settings = grid.AnimationSettings.CellDataLoadedMainPhase; }

            CellDataLoadedAnimationMode actualizationType = grid.CellDataLoadedAnimationMode;
            VisualModel model = grid.Model;

            GridEffectGroup group = new GridEffectGroup();
            group.EffectsFinished += (o, e) =>
            {
                OnAnimationCompleted(animationId);
            };
            group.EffectsCanceled += (o, e) =>
            {
                OnAnimationCanceled(animationId);
            };
            for (int i = 0; i < model.Columns.Count; i++)
            {
                ColumnInfo col = model.Columns[i];
                Column column = grid.ColumnController.GetColumnById(col.UniqueID);
                ColumnCellsEffect effect;
                effect = new ColumnCellsEffect();
                effect.Intent = GridEffectMainIntent.Virtualization;
                group.Add(effect);
                effect.PopulateFromSettings(settings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;
                if (actualizationType == CellDataLoadedAnimationMode.None)
                {
                    actualizationType = CellDataLoadedAnimationMode.CrossFade;
                }
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cellModel = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;
                    if (cellModel.Path.IsContentCell)
                    {
						Column cellColumn = grid.GetContainingColumn(cellModel.Path);
                        if (grid.Adapter.IsPlaceholderValue(cellModel.Path, cellColumn.Key))
                        {
                            p = 0.0;
                        }
                    }
                    double res = fromDouble + (p * (toDouble - fromDouble));
                    cellModel.VirtualizationPercentage = res;
                    

                };
                effect.GetInitialValue = (target, m) =>
                {
                    CellModel cellModel = (CellModel)target;
                    //update the cell model with the latest value
                    if (cellModel.Path.IsContentCell)
                    {
						Column cellColumn = grid.GetContainingColumn(cellModel.Path);
                        int dataRow = grid.Adapter.GetDataRow(cellModel.Path);
                        cellModel.DataRow = dataRow;
                        object latestValue = grid.Adapter.ResolveValue(dataRow, cellColumn.Key);
                        bool isCurrentPlaceholder = false;
                        // A cell counts as a placeholder only when the resolved value is null and
                        // the adapter also reports a placeholder. The check is made before
                        // OnModelDataRefresh updates the cell.
                        if (latestValue == null && grid.Adapter.IsPlaceholderValue(cellModel.Path, cellColumn.Key))
                        {
                            isCurrentPlaceholder = true;
                        }
                        grid.OnModelDataRefresh(cellModel, latestValue);
                        if (isCurrentPlaceholder)
                        {
                            cellModel.VirtualizationPercentage = 1;
                        }
                    }
                    return cellModel.VirtualizationPercentage;

                };
                if (grid.Model.IsRangeValid())
				{
					effect.StartItem = new CellPath(FixedCellPositions.None, col.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
					effect.LastItem = new CellPath(FixedCellPositions.None, col.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
				}
                // The effect gets zero duration when the cell-data-loaded animation is disabled or
                // the caller forces it.
                if (grid.IsCellDataLoadedAnimationEnabled == false | forceZeroDuration)
                {
                    effect.DurationMilliseconds = 0;
                }
                grid.EffectManager.AddColumnCellsEffect(col, effect);
            }
        }

        /// <summary>
        /// Animates one row's SelectedStatus toward 1. A single RowCellsEffect carries the
        /// completed and canceled events itself, without a group. Only content cells are
        /// interpolated, so header and other non-content cells in the row are held at 0.
        /// </summary>
        public void StartRowSelectionAnimation(Grid grid, int row)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            GridAnimationPhaseSettings settings = _defaultSettings.RowSelectionMainPhase;
            if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null) { settings = grid.AnimationSettings.RowSelectionMainPhase; }

            RowSelectionAnimationMode actualizationType = grid.RowSelectionAnimationMode;
            VisualModel model = grid.Model;

            RowCellsEffect effect;
            effect = new RowCellsEffect();
            effect.OnFinished += (t) =>
            {
                OnAnimationCompleted(animationId);
            };
            effect.OnCanceled += (t, c) =>
            {
                OnAnimationCanceled(animationId);
            };
            effect.Intent = GridEffectMainIntent.Selection;
            effect.PopulateFromSettings(settings);
            effect.FromCurrentValue = true;
            effect.ToValue = 1.0;
            effect.Tick = (p, from, to, target, m) =>
            {
                CellModel cellModel = (CellModel)target;
                double actualVFrom = (double)from;
                double actualVTo = (double)to;
                if (cellModel.Path.IsContentCell)
                {
                    cellModel.SelectedStatus = actualVFrom + ((actualVTo - actualVFrom) * (p));
                }
                else
                {
                    cellModel.SelectedStatus = 0.0;
                }

            };
            effect.GetInitialValue = (target, m) =>
            {
                CellModel cellModel = (CellModel)target;
                return cellModel.SelectedStatus;
            };
            RowPath path = grid.GetRowPathForAbsoluteRow(row);
			if(grid.Model.IsRangeValid())
			{
				effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, path.Section, path.Row);
				effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, path.Section, path.Row);
			}
            
            if (grid.IsRowSelectionAnimationEnabled == false)
            {
                effect.DurationMilliseconds = 0;
            }
            grid.EffectManager.AddRowCellsEffect(path, effect);
        }

        /// <summary>
        /// Counterpart of the selection animation that takes SelectedStatus toward 0 from its
        /// current value. It uses the same row-selection phase, the same content-cell rule and the
        /// same zero-duration switch when row selection animation is off.
        /// </summary>
        public void StartRowUnselectionAnimation(Grid grid, int row)
        {
            int animationId = GetAnimationId();
            OnAnimationCreated(animationId);

            GridAnimationPhaseSettings settings = _defaultSettings.RowSelectionMainPhase;
            if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null) { settings = grid.AnimationSettings.RowSelectionMainPhase; }

            RowSelectionAnimationMode actualizationType = grid.RowSelectionAnimationMode;
            VisualModel model = grid.Model;

            RowCellsEffect effect;
            effect = new RowCellsEffect();
            effect.OnFinished += (t) =>
            {
                OnAnimationCompleted(animationId);
            };
            effect.OnCanceled += (t, c) =>
            {
                OnAnimationCanceled(animationId);
            };
            effect.Intent = GridEffectMainIntent.Selection;
            effect.PopulateFromSettings(settings);
            effect.FromCurrentValue = true;
            effect.ToValue = 0.0;
            effect.Tick = (p, from, to, target, m) =>
            {
                CellModel cellModel = (CellModel)target;


                double actualVFrom = (double)from;
                double actualVTo = (double)to;
                if (cellModel.Path.IsContentCell)
                {
                    cellModel.SelectedStatus = actualVFrom + ((actualVTo - actualVFrom) * (p));
                }
                else
                {
                    cellModel.SelectedStatus = 0.0;
                }
            };
            effect.GetInitialValue = (target, m) =>
            {
                CellModel cellModel = (CellModel)target;
                return cellModel.SelectedStatus;
            };
            RowPath path = grid.GetRowPathForAbsoluteRow(row);
			if(grid.Model.IsRangeValid())
			{
				effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, path.Section, path.Row);
				effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, path.Section, path.Row);
			}
            
            if (grid.IsRowSelectionAnimationEnabled == false)
            {
                effect.DurationMilliseconds = 0;
            }
            grid.EffectManager.AddRowCellsEffect(path, effect);
        }
    }

}
