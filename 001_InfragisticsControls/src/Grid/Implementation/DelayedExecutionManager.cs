/*
 * Runs actions after a delay on DispatcherTimer ticks and returns an integer id that CancelPending
 * uses to stop the timer first. _timers maps each id to its timer, and _actions maps a timer to
 * the action it will run. When a tick runs its action, or CancelPending stops it, the timer leaves
 * _actions, which frees that timer for reuse by a later ExecuteIn call under a new id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Use this class to execute a certain action at a later point in time, and if needed to cancel it
    /// </summary>
    internal class DelayedExecutionManager : IDelayedExecutionManager
    {
        /// <summary>
        /// A reused timer is removed under its old id, so cancelling with that old id does nothing.
        /// </summary>
        private Dictionary<int, DispatcherTimer> _timers;

        /// <summary>
        /// A timer has an entry here from the time it is scheduled until its tick has run the
        /// action or it is cancelled.
        /// </summary>
        private Dictionary<DispatcherTimer, Action> _actions;

        public DelayedExecutionManager()
        {
            _timers = new Dictionary<int, DispatcherTimer>();
            _actions = new Dictionary<DispatcherTimer, Action>();
        }
        /// <summary>
        /// Reusable ID counter
        /// </summary>
        static private int id;

        /// <summary>
        /// Executes the action <see cref="action"/> at <see cref="delayInMS"/> millseconds
        /// </summary>
        /// <param name="action">The action to be executed</param>
        /// <param name="delayInMS">The amound of miliseconds</param>
        /// <returns>
        /// An integer idicating the id of the action. Can be used with the <see cref="CancelPending"/> function
        /// to cancel the action.
        /// </returns>
        public int ExecuteIn(Action action, int delayInMS)
        {
            DispatcherTimer timer = null;
            // A timer qualifies only if it is stopped and has no action entry. A cancelled timer
            // loses its entry, so it can be picked. The pair is removed and the loop breaks at
            // once, so iteration never goes on over the changed dictionary.
            for (int i = 0; i < _timers.Count; i++)
            {
                KeyValuePair<int, DispatcherTimer> pair = _timers.ElementAt(i);
                if (!pair.Value.IsEnabled && !_actions.ContainsKey(pair.Value))
                {
                    // find an unused timer
                    _timers.Remove(pair.Key);
                    timer = pair.Value;
                    break;
                }
            }

            if (timer == null)
            {
                timer = new DispatcherTimer();
                // The handler is attached only when a timer is created, so a reused timer keeps
                // it. Stopping first makes each scheduling fire once.
                timer.Tick += (o, e) =>
                {
                    DispatcherTimer tim = (DispatcherTimer)o;
                    tim.Stop();
                    Action a = _actions[tim];
                    if (a != null)
                    {
                        a();
                    }
                    _actions.Remove(tim);
                };
            }
            // The counter is static, so ids stay unique across all manager instances.
            int timerId = id++;
            _timers.Add(timerId, timer);
            _actions[timer] = action;

            timer.Interval = TimeSpan.FromMilliseconds(delayInMS);
            timer.Start();
            return timerId;
        }

        /// <summary>
        /// Attempts to cancle a pending action
        /// </summary>
        /// <param name="id">The id of the action must be one returned by <see cref="ExecuteIn"/> method</param>
        public void CancelPending(int id)
        {
            // Unknown or already reused ids are ignored.
            if (_timers.ContainsKey(id))
            {
                _timers[id].Stop();
                _actions.Remove(_timers[id]);
            }
        }
    }
}
