/*
 * Animates a double from a start value to an end value over a set number of milliseconds, driven
 * by the per-frame rendering event. Start resets a stopwatch, hooks the rendering event once and
 * ticks at time zero. On each frame, Update turns the elapsed time into a fraction of the
 * interval, throttled to one step per 10 ms unless flushed. Tick then maps that fraction onto
 * TransitionProgress, optionally through an easing function, which raises PropertyChanged.
 * Reaching the full interval clamps the fraction to 1, stops the watch and unhooks the event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

#region Namespaces

#endregion // Namespaces

namespace Infragistics
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DoubleAnimator
    {
        private double _transitionProgress;
        private int _intervalMilliseconds;
        private EasingFunctionBase _easingFunction;

        public bool NeedsFlush
        {
            get
            {
                // True only when progress is exactly zero, for example with a start value of 0
                // before any frame has advanced it.
                return this.TransitionProgress == 0;
            }
        }

        public double TransitionProgress
        {
            get
            {
                return this._transitionProgress;
            }
            set
            {
                this._transitionProgress = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("TransitionProgress"));
                }
            }
        }

        public int IntervalMilliseconds
        {
            get
            {
                return this._intervalMilliseconds;
            }
            set
            {
                this._intervalMilliseconds = value;
            }
        }

        public EasingFunctionBase EasingFunction
        {
            get
            {
                return this._easingFunction;
            }
            set
            {
                this._easingFunction = value;
            }
        }

        internal DoubleAnimator()
        {
            // With a zero interval, the first update divides by zero; any positive elapsed time
            // then gives infinity, which clamps to 1 and finishes the animation at once.
            this._from = 0.0;
            this._to = 1.0;
            this._intervalMilliseconds = 0;
        }

        public DoubleAnimator(double from, double to, int intervalMilliseconds)
        {
            this._from = from;
            this._to = to;
            this._intervalMilliseconds = intervalMilliseconds;
        }

        private void CompositionTarget_Rendering(object sender, object e)
        {
            this.Update(false);
        }

        public void Flush()
        {
            Update(true);
        }
        internal void Update(bool flush)
        {            
            // Updates are ignored before Start and after Stop.
            if (!_active)
                return;

            

            TimeSpan t = _watch.Elapsed;
            // Unless flushing, frames that arrive less than 10 ms after the last accepted one are
            // skipped.
            if (t.TotalMilliseconds - _lastElapsed.TotalMilliseconds < _throttleMilliseconds && flush == false)
                return;
            _lastElapsed = t;

            // The fraction of the interval elapsed: 250 ms into a 1000 ms animation gives 0.25, so
            // with from 0, to 100 and no easing, progress becomes 25.
            _currentTime = t.TotalMilliseconds / _intervalMilliseconds;
            // Clamping before Tick makes the last step land exactly on the end value; Stop unhooks
            // the event first, but the final Tick still publishes that value.
            if (_currentTime >= 1.0)
            {

                _currentTime = 1.0;
                this.Stop();
            }
            this.Tick();
        }

        public double GetElapsedMilliseconds()
        {
            if (!_active || _watch == null)
            {
                return 0.0;
            }

            return _watch.Elapsed.TotalMilliseconds;
        }

        private void Tick()
        {

            if (EasingFunction == null)
            {
                TransitionProgress = _from + (_to - _from) * _currentTime;

                return;
            }

            this.TransitionProgress = this._from + (this._to - this._from) * this.EasingFunction.Ease(_currentTime);

        }

        public void Start()
        {
            // Restarting an active animation resets the watch but skips re-subscribing, so the
            // rendering handler is never attached twice.
            bool restartAnimation = _active;
            if (_active == true)
            {

                _active = false;
                _watch.Reset();
            }
            _lastElapsed = TimeSpan.FromSeconds(0);
            _active = true;
            _watch.Start();
            _currentTime = 0.0;
            if (!restartAnimation)
            {
                CompositionTarget.Rendering += CompositionTarget_Rendering;
            }
            // Ticking at time zero publishes the start value immediately rather than waiting for
            // the first frame.
            this.Tick();
        }

        public void Stop()
        {
            if (_active)
            {

                _active = false;
                _watch.Reset();
                

                CompositionTarget.Rendering -= CompositionTarget_Rendering;
            }
        }
        public virtual bool AnimationActive()
        {
            return _active;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The minimum gap between accepted frames, in milliseconds.
        /// </summary>
        private int _throttleMilliseconds = 10;
        private double _from;
        private double _to;
        private Stopwatch _watch = new Stopwatch();
        private bool _active;
        /// <summary>
        /// The elapsed time at the last accepted update, which the throttle compares against.
        /// </summary>
        private TimeSpan _lastElapsed;
        private double _currentTime;
    } // End of Class
} // End of Namespace
