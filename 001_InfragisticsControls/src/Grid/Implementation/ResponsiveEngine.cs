/*
 * Chooses a responsive state for the grid's available width, or a manually requested one, and
 * applies that state's phases in order. The first SizeChanged runs at once, while later size
 * changes and manual requests go through RequestResponsiveExecute, which waits until 200 ms pass
 * with no further size change. On the first pass the phases run synchronously. Later passes wait
 * each phase's delay, track the animations it starts, and advance only when all of them complete
 * or are canceled. While _enteringState is set, no new state starts, and after the last phase the
 * width is checked again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ResponsiveEngine
    {
		internal ResponsiveStatesCollection ResponsiveStates { get; private set; }

		private int _orientationDelayMS = 500;

		private int _sizeChangedDelayMS = 200;

		private ResponsiveState _lastExecutedState;

		private DateTime _lastSizeChange;

		/// <summary>
		/// _isFirstTime stays true until the first SizeChanged has finished its synchronous pass;
		/// _isPending means a debounced run is already scheduled.
		/// </summary>
		private bool _isFirstTime;
		private bool _isPending;
		internal ResponsiveEngine(Grid grid)
		{
            _grid = grid;
			ResponsiveStates = new ResponsiveStatesCollection();
			_pendingAnimationIds = new List<int>();
			_isFirstTime = true;
			_manualStateRequested = null;
		}

		private List<int> _pendingAnimationIds;

		private Grid _grid;  
		private ResponsiveState _enteringState;
		private ResponsiveState _manualStateRequested;

		internal void SetManualState(ResponsiveState state)
		{
			// A request for the state already being entered is ignored. Before the first size
			// change, the request is only stored and is picked up by that first pass.
			if (_enteringState == state)
			{
				return;
			}

			_manualStateRequested = state;
			
			if (!_isFirstTime)
			{
				RequestResponsiveExecute();
			}
		}

		internal void SizeChanged(double width, double height)
		{
			_lastSizeChange = DateTime.Now;
            if (_isFirstTime)
            {
                // The flag is cleared only after the handler returns, so ProcessPhases treats this
                // as the first pass and applies every phase without animations.
                ExecuteResponsiveHandler();
                _isFirstTime = false;
            }
            else
            {
                RequestResponsiveExecute();
            }
        }

        private void RequestResponsiveExecute()
        {
            if (_isPending) return;

            var remainingDelay = this.ResolveRemainingDelayInMS();
            this._isPending = true;
            this._grid.DelayedExecutionManager.ExecuteIn(delegate
            {
                if (!this._isPending) return;
                this._isPending = false;

                // If another size change arrived while waiting, some delay is still left and the
                // callback reschedules itself; this repeats until 200 ms pass with no change.
                if (this.ResolveRemainingDelayInMS() < 1)
                {
                    this.ExecuteResponsiveHandler();
                }
                else
                {
                    this.RequestResponsiveExecute();
                }
            }, remainingDelay);
        }

		private void ExecuteResponsiveHandler()
		{
			// While a state's phases are running, no new state starts; the end of ProcessPhases
			// re-checks the width instead.
			if (_enteringState != null)
			{
				return;
			}

			ResponsiveState proStateToExecute = null;

			if (ResponsiveStates.Count > 0)
			{
				proStateToExecute = FindProperState(_grid.AvailableWidth);
			}

			if (proStateToExecute == _lastExecutedState)
			{
				return;
			}

			if (_lastExecutedState != null && proStateToExecute != null)
			{
				_lastExecutedState.OnStateExited();
				_lastExecutedState = null;
			}

			if (proStateToExecute != null)
			{
				_enteringState = proStateToExecute;
				_lastExecutedState = proStateToExecute;
				_lastExecutedState.ActivePhase = 0;

				_lastExecutedState.OnStateEntering();

				ProcessPhases(_lastExecutedState);

				// On later passes ProcessPhases returns after scheduling the first phase through
				// DelayedExecutionManager, so OnStateEntered can be raised before the phases are
				// applied.
				_lastExecutedState.OnStateEntered();
			}
		}

		private void ProcessPhases(ResponsiveState state)
		{
			// ActivePhase equal to the phase count means every phase is done, which also covers a
			// state with no phases. A width change during the phases starts a new debounced run.
			if (state.ResponsivePhases.Count == state.ActivePhase)
			{
				_enteringState = null;

				var properState = FindProperState(_grid.AvailableWidth);
				if (properState != _lastExecutedState)
				{
					RequestResponsiveExecute();
				}
				return;
			}

			if (_isFirstTime)
			{
				// We don't want to register any animations on the first pass.
				// Just execute the property setters and exchangers.
				ProcessPhasesCore(state);

				_lastExecutedState.ActivePhase++;

				ProcessPhases(state);
				return;
			}

			// Handlers are attached before the phase runs, and tracking wraps only
			// ProcessPhasesCore, so _pendingAnimationIds holds just the animations this phase
			// started.
			_grid.DelayedExecutionManager.ExecuteIn(delegate
			{
				_grid.AnimationManager.AnimationCompleted += AnimationManager_AnimationCompleted;
				_grid.AnimationManager.AnimationCanceled += AnimationManager_AnimationCanceled;
				_grid.AnimationManager.StartTrackingAnimations();

				ProcessPhasesCore(state);

				_pendingAnimationIds = _grid.AnimationManager.EndTrackingAnimations();

				// If no animations found, immediately complete the phase processing.
				if (_pendingAnimationIds.Count == 0)
				{
					// -1 is not in the empty list, so this call only detaches the handlers and
					// advances to the next phase.
					HandleAnimationCompleted(-1);
				}
			}, state.ResponsivePhases[state.ActivePhase].DelayMilliseconds);
		}

		private void ProcessPhasesCore(ResponsiveState state)
		{
			var phase = state.ResponsivePhases[state.ActivePhase];

			ProcessPropertySetters(phase.ColumnPropertySetters);
			ProcessColumnExchangers(phase.ColumnExchangers);
		}

		private void AnimationManager_AnimationCanceled(object sender, GridAnimationManagerAnimationCanceledEventArgs args)
		{
			HandleAnimationCompleted(args.AnimationId);
		}

		private void AnimationManager_AnimationCompleted(object sender, GridAnimationManagerAnimationCompletedEventArgs args)
		{
			HandleAnimationCompleted(args.AnimationId);
		}

		private void HandleAnimationCompleted(int id)
		{
			// Completions of untracked animations leave the list unchanged. Once it is empty, the
			// handlers are detached before advancing, so the next phase attaches them afresh.
			if (_pendingAnimationIds.Contains(id))
			{
				_pendingAnimationIds.Remove(id);
			}

			if (_pendingAnimationIds.Count == 0)
			{
				_grid.AnimationManager.AnimationCompleted -= AnimationManager_AnimationCompleted;
				_grid.AnimationManager.AnimationCanceled -= AnimationManager_AnimationCanceled;

				_lastExecutedState.ActivePhase++;
				ProcessPhases(_lastExecutedState);
			}
		}

		private void ProcessPropertySetters(ColumnPropertySettersCollection propSetters)
		{
			for (var i = 0; i < propSetters.Count; i++)
			{
				var setter = propSetters[i];
				// ColumnName is matched against column Name first, then against Key; setters with
				// no matching column are skipped.
				var column = _grid.ActualColumns.Where(c => c.Name == setter.ColumnName).FirstOrDefault();

				if (column == null)
				{
					// Look for column keys too.
					column = _grid.ActualColumns.Where(c => c.Key == setter.ColumnName).FirstOrDefault();
				}

				if (column != null)
				{
					_grid.PropertySetter.SetProperty(column.ExternalObject, setter.PropertyName, setter.Value);
				}
			}
		}

		private void ProcessColumnExchangers(ColumnExchangersCollection columnExchangers)
		{
			for (var i = 0; i < columnExchangers.Count; i++)
			{
				var exchange = columnExchangers[i];

                if (exchange.Column != null && exchange.TargetIndex < _grid.ActualColumns.Count)
                {
                    var target = _grid.ActualColumns[exchange.TargetIndex];
                    _grid.ExchangeColumn(exchange.Column, target);
                }
            }
		}

		private ResponsiveState FindProperState(double width)
		{
			if (_manualStateRequested != null)
			{
				return _manualStateRequested;
			}

			// The first non-manual state in collection order whose inclusive range holds the width
			// wins; for example, ranges 0–600 and 600–1000 both match 600, so the first one is
			// chosen.
			for (int i = 0; i < ResponsiveStates.Count; i++)
			{
				var candState = ResponsiveStates[i];

				if (width >= candState.MinimumWidth && width <= candState.MaximumWidth && !candState.IsManualState)
				{
					return candState;
				}
			}

			return null;
		}

		private int ResolveRemainingDelayInMS()
		{
			var sizeDelay = TimeSpan.FromMilliseconds(_sizeChangedDelayMS);
			var orientDelay = TimeSpan.FromMilliseconds(_orientationDelayMS);

			var orientDiff = DateTime.Now - _lastSizeChange;
			
			orientDiff = DateTime.Now - _lastSizeChange;

			var orientDiffMs = (long)orientDiff.TotalMilliseconds;

			// The remaining wait is 200 ms minus the time since the last size change, floored at
			// 0: a change 50 ms ago gives 150, and one 250 ms ago gives 0.
			var remainingOrient = (int)(_sizeChangedDelayMS - orientDiffMs);
			if (remainingOrient < 1)
			{
				remainingOrient = 0;
			}

			return remainingOrient;
		}
	}
}
