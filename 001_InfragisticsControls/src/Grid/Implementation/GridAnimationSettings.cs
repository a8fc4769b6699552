/*
 * Holds the phase settings for cell data loading and for row selection, and turns a change inside
 * either phase into a PropertyChanged for the property that holds it. Assigning a phase raises
 * PropertyChanged, then PropertyUpdatedOverride moves the forwarding handler from the old phase
 * object to the new one. A forwarded change passes the same phase as both the old and the new
 * value, so listeners learn only that something in that phase changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Contains customizable animation settings used for XamDataGrid and derived types
    /// </summary>
    [Widget]
    internal class GridAnimationSettings : INotifyPropertyChanged
    {
        private GridAnimationPhaseSettings _cellDataLoadedMainPhase;
        internal const string CellDataLoadedMainPhasePropertyName = "CellDataLoadedMainPhase";
        private GridAnimationPhaseSettings _rowSelectionMainPhase;
        internal const string RowSelectionMainPhasePropertyName = "RowSelectionMainPhase";

        internal object ExternalObject { get; set; }

        public GridAnimationSettings()
        {
            // The fields are written directly rather than through the setters, so construction
            // raises no events; the subscription step runs at the end.
            _cellDataLoadedMainPhase = new GridAnimationPhaseSettings();
            // Cell loading uses 500 ms, longer than the 300 ms phase default, and its items finish
            // independently.
            _cellDataLoadedMainPhase.DurationMilliseconds = 500;
            _cellDataLoadedMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _cellDataLoadedMainPhase.ShouldItemsFinishSimultaneously = false;

            _rowSelectionMainPhase = new GridAnimationPhaseSettings();
            _rowSelectionMainPhase.DurationMilliseconds = 300;
            _rowSelectionMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            // Row selection replaces the -1 phase default with 0, runs for 300 ms, and has all
            // items finish together.
            _rowSelectionMainPhase.PerItemDelayMilliseconds = 0;
            _rowSelectionMainPhase.ShouldItemsFinishSimultaneously = true;

            PropertyUpdatedOverride(CellDataLoadedMainPhasePropertyName, null, _cellDataLoadedMainPhase);
            PropertyUpdatedOverride(RowSelectionMainPhasePropertyName, null, _rowSelectionMainPhase);
        }

        /// <summary>
        /// Gets/sets the <see cref="GridAnimationPhaseSettings"/> for the main phase of item actualization.
        /// </summary>
#pragma warning disable WIDG4006 // all warnings in this file are virtually all knowingly correct
        [SuppressWidgetMember()]
#pragma warning restore WIDG4006
        public GridAnimationPhaseSettings CellDataLoadedMainPhase
        {
            get
            {
                return _cellDataLoadedMainPhase;
            }
            set
            {
                var old = _cellDataLoadedMainPhase;
                // There is no equality check, so assigning the instance already held still raises
                // PropertyChanged.
                _cellDataLoadedMainPhase = value;
                OnPropertyChanged(CellDataLoadedMainPhasePropertyName, old, _cellDataLoadedMainPhase);
            }
        }

        /// <summary>
        /// Gets/sets the <see cref="GridAnimationPhaseSettings"/> for the main phase of row selection.
        /// </summary>
#pragma warning disable WIDG4006 // all warnings in this file are virtually all knowingly correct
        [SuppressWidgetMember()]
#pragma warning restore WIDG4006
        public GridAnimationPhaseSettings RowSelectionMainPhase
        {
            get
            {
                return _rowSelectionMainPhase;
            }
            set
            {
                var old = _rowSelectionMainPhase;
                _rowSelectionMainPhase = value;
                OnPropertyChanged(RowSelectionMainPhasePropertyName, old, _rowSelectionMainPhase);
            }
        }

        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // Listeners are notified first, and the handler subscription is moved afterward.
            PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// The method is virtual so derived types can react to updates. An override that skips the
        /// base call stops changes inside the phases from being forwarded.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            if (propertyName == CellDataLoadedMainPhasePropertyName)
            {
                // The old value is unsubscribed before the new one is subscribed, so reassigning
                // the same instance leaves exactly one handler attached. The cast relies on the
                // value implementing INotifyPropertyChanged, which GridAnimationPhaseSettings
                // does.
                if (oldValue != null)
                    ((INotifyPropertyChanged)oldValue).PropertyChanged -= CellActualizationMainPhasePropertyChanged;
                if (newValue != null)
                    ((INotifyPropertyChanged)newValue).PropertyChanged += CellActualizationMainPhasePropertyChanged;
            }
            else if (propertyName == RowSelectionMainPhasePropertyName)
            {
                if (oldValue != null)
                    ((INotifyPropertyChanged)oldValue).PropertyChanged -= RowSelectionMainPhasePropertyChanged;
                if (newValue != null)
                    ((INotifyPropertyChanged)newValue).PropertyChanged += RowSelectionMainPhasePropertyChanged;
            }
        }

        private void CellActualizationMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This passes the current phase as both old and new value, so PropertyUpdatedOverride
            // unsubscribes and then resubscribes the same object, keeping a single handler.
            OnPropertyChanged(CellDataLoadedMainPhasePropertyName, this.CellDataLoadedMainPhase, this.CellDataLoadedMainPhase);
        }

        private void RowSelectionMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This forwards a row selection phase change the same way, under the
            // RowSelectionMainPhase name.
            OnPropertyChanged(RowSelectionMainPhasePropertyName, this.RowSelectionMainPhase, this.RowSelectionMainPhase);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
