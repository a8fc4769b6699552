/*
 * Drives keyed, time-based animations from an external tick provider. Adding an animation stores
 * its state under its key, registers Tick with the provider if it is not already ticking, and asks
 * for a frame. Each Tick turns elapsed time into an eased ratio, passes it to the animation's
 * callback, and removes the animations that reached their duration. Ticking is torn down as soon
 * as no animation remains, and each frame requests the next only while some are left.
 */
using System;
using System.Collections.Generic;

namespace Infragistics
{
    public class AnimationManager
    {
        private ITickProvider _tickProvider;
        private bool _isTicking;
        /// <summary>
        /// Holds one animation per key; adding under a key that is in use replaces the old
        /// animation.
        /// </summary>
        private Dictionary<string, AnimationState> _currentAnimations = new Dictionary<string, AnimationState>();
        /// <summary>
        /// Stays at -1 while no tick registration is held.
        /// </summary>
        private int _tickID = -1;

        public AnimationManager(ITickProvider tickProvider)
        {
            _tickProvider = tickProvider;
        }

        private DateTime GetStartTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// From and To are only stored for the callback to read; the manager itself passes just the
        /// eased ratio.
        /// </summary>
        public void AddAnimation(string animationKey, object target, int duration, Action<double, AnimationState> tickAnimation, Func<double, double> easingFunction, double from, double to)
        {
            AnimationState state = new AnimationState();
            state.Key = animationKey;
            state.FromValue = from;
            state.ToValue = to;
            state.Target = target;
            state.Duration = duration;
            state.StartTime = GetStartTime();
            state.Tick = tickAnimation;
            state.Easing = easingFunction;

            AddAnimation(state);
        }

        /// <summary>
        /// FromValue and ToValue stay 0 in this form.
        /// </summary>
        public void AddAnimation(string animationKey, object target, int duration, Action<double, AnimationState> tickAnimation, Func<double, double> easingFunction)
        {
            AnimationState state = new AnimationState();
            state.Key = animationKey;
            state.Target = target;
            state.Duration = duration;
            state.StartTime = GetStartTime();
            state.Tick = tickAnimation;
            state.Easing = easingFunction;

            AddAnimation(state);
        }

        private void AddAnimation(AnimationState state)
        {
            if (_currentAnimations.ContainsKey(state.Key))
            {
                // KeepCurrent gives the replaced animation no final callback, so it stops wherever
                // it was.
                CancelAnimation(state.Key, CancelBehavior.KeepCurrent);
            }

            _currentAnimations.Add(state.Key, state);

            CheckTicking();
            _tickProvider.RequestFrame(_tickID);
        }

        /// <summary>
        /// ToBeginning and ToEnd invoke the callback once with the eased ratio for 0 or 1 before
        /// removal, while KeepCurrent invokes nothing. Unknown keys are ignored.
        /// </summary>
        public void CancelAnimation(string animationKey, CancelBehavior cancelBehavior)
        {
            if (!_currentAnimations.ContainsKey(animationKey))
            {
                return;
            }

            AnimationState state = _currentAnimations[animationKey];
            if (cancelBehavior == CancelBehavior.ToBeginning)
                state.Tick.Invoke(state.Easing(0), state);
            if (cancelBehavior == CancelBehavior.ToEnd)
                state.Tick.Invoke(state.Easing(1), state);

            _currentAnimations.Remove(animationKey);

            CheckTicking();
        }

        private void CheckTicking()
        {
            if (_currentAnimations.Count == 0)
            {
                TeardownTicking();
            }
            else
            {
                SetupTicking();
            }
        }

        private void SetupTicking()
        {
            // The flag keeps Tick from being registered twice with the provider.
            if (_isTicking)
                return;

            _isTicking = true;

            _tickID = _tickProvider.SetupTicking(Tick);
        }

        private void TeardownTicking()
        {
            if (_isTicking)
            {
                this._tickProvider.TeardownTicking(this._tickID);
                this._tickID = -1;
            }
            _isTicking = false;
        }

        private void Tick()
        {
            DateTime now = DateTime.Now;

            // Finished animations are removed after the loop; the loop runs over a copy because
            // callbacks may add or cancel animations.
            List<AnimationState> completedStates = new List<AnimationState>();

            foreach (AnimationState state in new List<AnimationState>(_currentAnimations.Values))
            {
                AnimationState live;
                if (!_currentAnimations.TryGetValue(state.Key, out live) || live != state)
                    continue;

                bool complete = false;

                int msDone = (int)((now - state.StartTime).TotalMilliseconds);
                // Elapsed time is clamped to Duration, which marks the animation complete.
                if (msDone >= state.Duration)
                {
                    msDone = state.Duration;
                    complete = true;
                }

                // A frame is rendered only after at least 16 ms of progress, or at the end.
                // Example with a duration of 300 and the last render at 80: at 90 the frame is
                // skipped; at 100 it renders the ratio 100/300 before easing; at or past 300 it
                // renders ratio 1 and completes.
                if (msDone - state.LastRender >= 16 || msDone == state.Duration)
                {
                    state.LastRender = msDone;

                    // Lets the callback see that this is its final frame.
                    state.IsCompleting = complete;

                    // The last frame is the full ratio, also for a duration of 0, where the
                    // division would give NaN.
                    double ratio = complete ? 1.0 : (double)msDone / (double)state.Duration;
                    ratio = state.Easing(ratio);

                    state.Tick(ratio, state);

                    if (complete)
                    {
                        completedStates.Add(state);
                    }
                }
            }

            foreach (AnimationState done in completedStates)
            {
                AnimationState current;
                if (_currentAnimations.TryGetValue(done.Key, out current) && current == done)
                    _currentAnimations.Remove(done.Key);
            }

            CheckTicking();

            // Another frame is requested only while animations remain.
            if (_isTicking)
            {
                _tickProvider.RequestFrame(_tickID);
            }
        }

        /// <summary>
        /// Drops every animation without any final callbacks.
        /// </summary>
        public void Clear()
        {
            _currentAnimations.Clear();
            TeardownTicking();
        }
    }
}
