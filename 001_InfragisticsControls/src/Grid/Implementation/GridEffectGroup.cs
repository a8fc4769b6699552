/*
 * Groups effects and raises one event once every added effect has either finished or been
 * canceled. If any was canceled it raises EffectsCanceled, otherwise EffectsFinished. Add
 * subscribes the group to each effect's events. With autoReset, which is the default, the group
 * then unsubscribes and empties itself, ready for a new batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridEffectGroup
	{
		private List<GridEffect> _finishingGroup;
		/// <summary>
		/// Counts finished and canceled effects together; the group reports when this equals the
		/// number of effects added.
		/// </summary>
		private int _areFinished;
		private bool _autoReset;
        private bool _hasOneCanceled;

		public event EventHandler<EventArgs> EffectsFinished;

        public event EventHandler<EventArgs> EffectsCanceled;

		public GridEffectGroup(bool autoReset)
		{
			_autoReset = autoReset;
			_finishingGroup = new List<GridEffect>();
            _hasOneCanceled = false;
		}

		public GridEffectGroup()
            : this(true)
		{
		}

		public void Reset()
		{
            _hasOneCanceled = false;
            for (int i = 0; i < _finishingGroup.Count; i++)
            {
                _finishingGroup[i].OnFinished -= Effect_OnFinished;
                _finishingGroup[i].OnCanceled -= Effect_OnCanceled;
            }

			_areFinished = 0;
			_finishingGroup.Clear();
		}

		/// <summary>
		/// The total is read at each completion, so an effect that completes before the rest are
		/// added can trigger the report early: with one effect added and already finished, 1 equals
		/// 1 and the group reports.
		/// </summary>
		public void Add(GridEffect effect)
		{
			_finishingGroup.Add(effect);

			effect.OnFinished += Effect_OnFinished;
            effect.OnCanceled += Effect_OnCanceled;
		}

        /// <summary>
        /// A cancellation still counts toward completion, so three effects with one canceled report
        /// once, as canceled.
        /// </summary>
        private void Effect_OnCanceled(object target, GridEffect canceledBy)
        {
            _hasOneCanceled = true;
            _areFinished++;

            if (_areFinished == _finishingGroup.Count)
            {
                OnEffectsFinished();
            }
        }

		private void Effect_OnFinished(object obj)
		{
			_areFinished++;

			if (_areFinished == _finishingGroup.Count)
			{
				OnEffectsFinished();
			}
		}

		protected void OnEffectsFinished()
		{
            if (_hasOneCanceled)
            {
                if (EffectsCanceled != null)
                {
                    EffectsCanceled(this, new EventArgs());
                }
            }
            else
            {
                if (EffectsFinished != null)
                {
                    EffectsFinished(this, new EventArgs());
                }
            }

			// Without autoReset, counters and subscriptions persist, so Reset must be called by
			// hand before the group is reused.
			if (_autoReset)
			{
				Reset();
			}
		}
	}
}
