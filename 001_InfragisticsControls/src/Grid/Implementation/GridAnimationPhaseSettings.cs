/*
 * Holds the timing and easing settings for one animation phase and raises PropertyChanged only
 * when a setter actually changes a value. Each property pairs a backing field with an internal
 * name constant, and its setter passes that constant so listeners can tell which setting changed.
 * Clone copies the seven settings into a new instance that has no listeners.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Contains customizable settings related to a row/column operation animation phase
    /// </summary>
    [Widget]
    internal class GridAnimationPhaseSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Each constant spells its property's name exactly, so
        /// PropertyChangedEventArgs.PropertyName can be compared against these constants.
        /// </summary>
        internal const string DurationMillisecondsPropertyName = "DurationMilliseconds";
        private int _durationMilliseconds = 300;
        internal const string HoldInitialMillisecondsPropertyName = "HoldInitialMilliseconds";
        private int _holdInitialMilliseconds = 0;
        internal const string PerItemDelayMillisecondsPropertyName = "PerItemDelayMilliseconds";
        /// <summary>
        /// The default is -1, the same value declared by the WidgetDefaultNumber attribute on the
        /// property. GridAnimationSettings sets it to 0 for its row selection phase.
        /// </summary>
        private int _perItemDelayMilliseconds = -1;
        internal const string SubItemDurationMillisecondsPropertyName = "SubItemDurationMilliseconds";
        /// <summary>
        /// This default is also -1, matching the attribute on SubItemDurationMilliseconds.
        /// </summary>
        private int _subItemDurationMilliseconds = -1;
        internal const string DesiredSubItemDurationMillisecondsPropertyName = "DesiredSubItemDurationMilliseconds";
        /// <summary>
        /// The default of 300 is the same as the default for DurationMilliseconds.
        /// </summary>
        private int _desiredSubItemDurationMilliseconds = 300;
        internal const string ShouldItemsFinishSimultaneouslyPropertyName = "ShouldItemsFinishSimultaneously";
        /// <summary>
        /// GridAnimationSettings sets this to true for row selection and leaves it false for cell
        /// loading.
        /// </summary>
        private bool _shouldItemsFinishSimultaneously = false;
        internal const string EasingFunctionTypePropertyName = "EasingFunctionType";
        private GridEasingFunctionType _easingFunctionType = GridEasingFunctionType.CubicInOut;

        internal object ExternalObject { get; set; }

        /// <summary>
        /// Gets/sets the number of milliseconds over which this animation phase will take place.
        /// </summary>
        public int DurationMilliseconds
        {
            get { return _durationMilliseconds; }
            set {
                // The setter stores the value and then compares it with the old one. Assigning 300
                // over 300 raises nothing, while assigning 500 over 300 raises PropertyChanged
                // with "DurationMilliseconds".
                var old = _durationMilliseconds;
                _durationMilliseconds = value;
                if (old != _durationMilliseconds)
                    OnPropertyChanged(DurationMillisecondsPropertyName, old, _durationMilliseconds );
            }
        }

        /// <summary>
        /// Get/sets hold initial time in milliseconds.
        /// </summary>
        public int HoldInitialMilliseconds
        {
            get { return _holdInitialMilliseconds; }
            set {
                // Same store-then-compare pattern; a hold of 0 reassigned as 0 stays silent.
                var old = _holdInitialMilliseconds;
                _holdInitialMilliseconds = value;
                if (old != _holdInitialMilliseconds)
                    OnPropertyChanged(HoldInitialMillisecondsPropertyName, old, _holdInitialMilliseconds);
            }
        }

        /// <summary>
        /// Gets/sets a millisecond delay over which to stagger items in this phase.
        /// </summary>
        [WidgetDefaultNumber(-1)]
        public int PerItemDelayMilliseconds
        {
            get { return _perItemDelayMilliseconds; }
            set {
                // The comparison is on plain ints, so replacing -1 with 0 counts as a change and
                // raises an event.
                var old = _perItemDelayMilliseconds;
                _perItemDelayMilliseconds = value;
                if (old != _perItemDelayMilliseconds)
                    OnPropertyChanged(PerItemDelayMillisecondsPropertyName, old, _perItemDelayMilliseconds);
            }
        }

        /// <summary>
        /// Gets/sets the duration (in milliseconds) over which each sub-item should animate.
        /// </summary>
        [WidgetDefaultNumber(-1)]
        public int SubItemDurationMilliseconds
        {
            get { return _subItemDurationMilliseconds; }
            set {
                var old = _subItemDurationMilliseconds;
                _subItemDurationMilliseconds = value;
                if (old != _subItemDurationMilliseconds)
                    OnPropertyChanged(SubItemDurationMillisecondsPropertyName, old, _subItemDurationMilliseconds);
            }
        }

        /// <summary>
        /// Gets/sets the duration (in milliseconds) over which the animation would ideally complete.
        /// </summary>
        public int DesiredSubItemDurationMilliseconds
        {
            get { return _desiredSubItemDurationMilliseconds; }
            set {
                var old = _desiredSubItemDurationMilliseconds;
                _desiredSubItemDurationMilliseconds = value;
                if (old != _desiredSubItemDurationMilliseconds)
                    OnPropertyChanged(DesiredSubItemDurationMillisecondsPropertyName, old, _desiredSubItemDurationMilliseconds);
            }
        }

        /// <summary>
        /// Gets/sets a boolean value indicating whether all sub-items should complete at the same time.
        /// </summary>
        public bool ShouldItemsFinishSimultaneously
        {
            get { return _shouldItemsFinishSimultaneously; }
            set {
                // For the bool, only a real flip between true and false raises PropertyChanged.
                var old = _shouldItemsFinishSimultaneously;
                _shouldItemsFinishSimultaneously = value;
                if (old != _shouldItemsFinishSimultaneously)
                    OnPropertyChanged(ShouldItemsFinishSimultaneouslyPropertyName, old, _shouldItemsFinishSimultaneously);
            }
        }

        /// <summary>
        /// Gets/sets the easing function type for this item.
        /// </summary>
        public GridEasingFunctionType EasingFunctionType
        {
            get { return _easingFunctionType; }
            set {
                // Enum values compare by value, so setting the same easing type again raises
                // nothing.
                var old = _easingFunctionType;
                _easingFunctionType = value;
                if (old != _easingFunctionType)
                    OnPropertyChanged(EasingFunctionTypePropertyName, old, _easingFunctionType);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged ;

        /// <summary>
        /// The old and new values are accepted, but only the property name reaches listeners.
        /// Nothing else is done with them here.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // The null check means no handler is invoked when nothing has subscribed.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Creates a new instance of <see cref="GridAnimationPhaseSettings"/> with the same settings.
        /// </summary>
        [SuppressWidgetMember()]
        public GridAnimationPhaseSettings Clone()
        {
            // The object initializer runs each setter on the new instance. It has no subscribers
            // yet, so no events fire. ExternalObject and existing subscribers are not copied, so
            // the clone starts detached.
            return new GridAnimationPhaseSettings
            {
                DurationMilliseconds = this.DurationMilliseconds,
                EasingFunctionType = this.EasingFunctionType,
                HoldInitialMilliseconds = this.HoldInitialMilliseconds,
                PerItemDelayMilliseconds = this.PerItemDelayMilliseconds,
                ShouldItemsFinishSimultaneously = this.ShouldItemsFinishSimultaneously,
                SubItemDurationMilliseconds = this.SubItemDurationMilliseconds,
                DesiredSubItemDurationMilliseconds = this.DesiredSubItemDurationMilliseconds
            };
        }
    }
}
