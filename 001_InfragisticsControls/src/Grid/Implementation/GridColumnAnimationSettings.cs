/*
 * Keeps the timing settings for eleven grid column animation phases (adding, showing, hiding,
 * moving, exchanging and property updating), each held as a GridAnimationPhaseSettings object. The
 * constructor builds every default, and several phases start as clones of an earlier phase that
 * are then adjusted. Every property setter passes the old and new object to OnPropertyChanged,
 * which raises PropertyChanged with the property's name and then calls PropertyUpdatedOverride.
 * That override moves a forwarding handler from the old phase object to the new one. A change
 * raised inside a phase object is then raised again here, under the parent property's name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Infragistics.Controls.Grid.Implementation
{
    [Widget]
    internal class GridColumnAnimationSettings : INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Fields are assigned directly rather than through the setters, so no PropertyChanged
        /// event is raised while the defaults are built.
        /// </summary>
        public GridColumnAnimationSettings()
        {
            // The adding main phase is configured first because three later phases are built by
            // cloning it. Its values are a 1000 ms run, cubic in-out easing, a 500 ms initial
            // hold, and items not forced to finish together.
            _columnAddingMainPhase = new GridAnimationPhaseSettings();
            _columnAddingMainPhase.DurationMilliseconds = 1000;
            _columnAddingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnAddingMainPhase.HoldInitialMilliseconds = 500;
            _columnAddingMainPhase.ShouldItemsFinishSimultaneously = false;

            // Clone is called only after the adding main phase has received all four of its
            // values. Moving this line above them would clone an object that has not been
            // configured.
            this._columnShowingMainPhase = this._columnAddingMainPhase.Clone();

            // This phase repeats the adding main duration, easing and finish flag, but sets no
            // initial hold. Its hold therefore keeps whatever value GridAnimationPhaseSettings
            // starts with.
            this._columnPropertyUpdatingMainPhase = new GridAnimationPhaseSettings();
            this._columnPropertyUpdatingMainPhase.DurationMilliseconds = 1000;
            this._columnPropertyUpdatingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._columnPropertyUpdatingMainPhase.ShouldItemsFinishSimultaneously = false;

            // The adding pre phase is a short 300 ms cubic in-out run, and no hold is set for it.
            this._columnAddingPrePhase = new GridAnimationPhaseSettings();
            this._columnAddingPrePhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._columnAddingPrePhase.DurationMilliseconds = 300;

            // The showing pre phase is cloned only after the adding pre phase has its easing and
            // duration.
            this._columnShowingPrePhase = this._columnAddingPrePhase.Clone();

            // The hiding main phase starts from the adding main phase's settings. It then sets the
            // initial hold to 0 in place of the cloned 500 ms.
            this._columnHidingMainPhase = this._columnAddingMainPhase.Clone();
            this._columnHidingMainPhase.HoldInitialMilliseconds = 0;

            // The hiding post phase holds for 1200 ms before a 300 ms cubic in-out run.
            this._columnHidingPostPhase = new GridAnimationPhaseSettings();
            this._columnHidingPostPhase.HoldInitialMilliseconds = 1200;
            this._columnHidingPostPhase.DurationMilliseconds = 300;
            this._columnHidingPostPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;

            // The moving main phase sets the adding main values again, one by one, instead of
            // cloning them. A later change to the adding main defaults will not carry over here.
            this._columnMovingMainPhase = new GridAnimationPhaseSettings();
            this._columnMovingMainPhase.DurationMilliseconds = 1000;
            this._columnMovingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._columnMovingMainPhase.HoldInitialMilliseconds = 500;
            this._columnMovingMainPhase.ShouldItemsFinishSimultaneously = false;

            // The moving pre phase uses cubic in-out easing over 800 ms, longer than the 300 ms of
            // the adding and showing pre phases.
            this._columnMovingPrePhase = new GridAnimationPhaseSettings();
            this._columnMovingPrePhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._columnMovingPrePhase.DurationMilliseconds = 800;

            // Like the hiding main phase, the exchanging main phase is cloned from adding main
            // with the initial hold set to 0.
            this._columnExchangingMainPhase = this._columnAddingMainPhase.Clone();
            this._columnExchangingMainPhase.HoldInitialMilliseconds = 0;

            // The cleanup phase is the only default with linear easing. It runs for 300 ms, and
            // its hold is set to 0 explicitly.
            this._columnExchangingCleanupPhase = new GridAnimationPhaseSettings();
            this._columnExchangingCleanupPhase.HoldInitialMilliseconds = 0;
            this._columnExchangingCleanupPhase.DurationMilliseconds = 300;
            this._columnExchangingCleanupPhase.EasingFunctionType = GridEasingFunctionType.Linear;

            // The default phases get their forwarding handlers as assigned phases do.
            this.PropertyUpdatedOverride(ColumnPropertyUpdatingMainPhasePropertyName, null, this._columnPropertyUpdatingMainPhase);
            this.PropertyUpdatedOverride(ColumnAddingMainPhasePropertyName, null, this._columnAddingMainPhase);
            this.PropertyUpdatedOverride(ColumnAddingPrePhasePropertyName, null, this._columnAddingPrePhase);
            this.PropertyUpdatedOverride(ColumnShowingMainPhasePropertyName, null, this._columnShowingMainPhase);
            this.PropertyUpdatedOverride(ColumnShowingPrePhasePropertyName, null, this._columnShowingPrePhase);
            this.PropertyUpdatedOverride(ColumnMovingMainPhasePropertyName, null, this._columnMovingMainPhase);
            this.PropertyUpdatedOverride(ColumnMovingPrePhasePropertyName, null, this._columnMovingPrePhase);
            this.PropertyUpdatedOverride(ColumnHidingMainPhasePropertyName, null, this._columnHidingMainPhase);
            this.PropertyUpdatedOverride(ColumnHidingPostPhasePropertyName, null, this._columnHidingPostPhase);
            this.PropertyUpdatedOverride(ColumnExchangingMainPhasePropertyName, null, this._columnExchangingMainPhase);
            this.PropertyUpdatedOverride(ColumnExchangingCleanupPhasePropertyName, null, this._columnExchangingCleanupPhase);
        }

        #endregion

        #region Public members

        #region 1. ColumnPropertyUpdatingMainPhase Property

        private GridAnimationPhaseSettings _columnPropertyUpdatingMainPhase;
        /// <summary>
        /// Each name constant is used both as the PropertyChanged property name and as a case label
        /// in PropertyUpdatedOverride. It must therefore stay a compile-time const, and renaming it
        /// changes the name that listeners receive.
        /// </summary>
        internal const string ColumnPropertyUpdatingMainPhasePropertyName = "ColumnPropertyUpdatingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column property updating main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnPropertyUpdatingMainPhase
        {
            get
            {
                return this._columnPropertyUpdatingMainPhase;
            }
            set
            {
                // There is no equality check, so assigning the instance that is already stored
                // still raises PropertyChanged.
                GridAnimationPhaseSettings old = this._columnPropertyUpdatingMainPhase;
                this._columnPropertyUpdatingMainPhase = value;
                OnPropertyChanged(
                ColumnPropertyUpdatingMainPhasePropertyName,
                old,
                this._columnPropertyUpdatingMainPhase);
            }
        }

        #endregion

        #region 2. ColumnAddingMainPhase Property

        private GridAnimationPhaseSettings _columnAddingMainPhase;
        internal const string ColumnAddingMainPhasePropertyName = "ColumnAddingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column adding main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnAddingMainPhase
        {
            get
            {
                return this._columnAddingMainPhase;
            }
            set
            {
                // The old object is captured before the field is overwritten, so the override can
                // detach the forwarding handler from it. For example, assigning null detaches from
                // the previous phase object, attaches nothing, and leaves the getter returning
                // null.
                GridAnimationPhaseSettings old = this._columnAddingMainPhase;
                this._columnAddingMainPhase = value;
                OnPropertyChanged(
                ColumnAddingMainPhasePropertyName,
                old,
                this._columnAddingMainPhase);
            }
        }

        #endregion

        #region 3. ColumnAddingPrePhase Property

        private GridAnimationPhaseSettings _columnAddingPrePhase;
        internal const string ColumnAddingPrePhasePropertyName = "ColumnAddingPrePhase";
        /// <summary>
        /// <para>Gets/sets the column adding pre phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnAddingPrePhase
        {
            get
            {
                return this._columnAddingPrePhase;
            }
            set
            {
                // The setter follows the same capture, assign and notify order as
                // ColumnAddingMainPhase. The override receives this property's name and moves the
                // adding pre phase forwarding handler.
                GridAnimationPhaseSettings old = this._columnAddingPrePhase;
                this._columnAddingPrePhase = value;
                OnPropertyChanged(
                ColumnAddingPrePhasePropertyName,
                old,
                this._columnAddingPrePhase);
            }
        }

        #endregion

        #region 4. ColumnShowingMainPhase Property

        private GridAnimationPhaseSettings _columnShowingMainPhase;
        internal const string ColumnShowingMainPhasePropertyName = "ColumnShowingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column showing main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnShowingMainPhase
        {
            get
            {
                return this._columnShowingMainPhase;
            }
            set
            {
                // When the same instance is assigned again, the override removes and re-adds the
                // handler on that object, which still leaves one subscription.
                GridAnimationPhaseSettings old = this._columnShowingMainPhase;
                this._columnShowingMainPhase = value;
                OnPropertyChanged(
                ColumnShowingMainPhasePropertyName,
                old,
                this._columnShowingMainPhase);
            }
        }

        #endregion

        #region 5. ColumnShowingPrePhase Property

        private GridAnimationPhaseSettings _columnShowingPrePhase;
        internal const string ColumnShowingPrePhasePropertyName = "ColumnShowingPrePhase";
        /// <summary>
        /// <para>Gets/sets the column showing pre phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnShowingPrePhase
        {
            get
            {
                return this._columnShowingPrePhase;
            }
            set
            {
                GridAnimationPhaseSettings old = this._columnShowingPrePhase;
                this._columnShowingPrePhase = value;
                OnPropertyChanged(
                ColumnShowingPrePhasePropertyName,
                old,
                this._columnShowingPrePhase);
            }
        }

        #endregion

        #region 6. ColumnMovingMainPhase Property

        private GridAnimationPhaseSettings _columnMovingMainPhase;
        internal const string ColumnMovingMainPhasePropertyName = "ColumnMovingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column moving main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnMovingMainPhase
        {
            get
            {
                return this._columnMovingMainPhase;
            }
            set
            {
                // The override detaches the moving main phase forwarding handler from the old
                // object and attaches it to the new one.
                GridAnimationPhaseSettings old = this._columnMovingMainPhase;
                this._columnMovingMainPhase = value;
                OnPropertyChanged(
                ColumnMovingMainPhasePropertyName,
                old,
                this._columnMovingMainPhase);
            }
        }

        #endregion

        #region 7. ColumnMovingPrePhase Property

        private GridAnimationPhaseSettings _columnMovingPrePhase;
        internal const string ColumnMovingPrePhasePropertyName = "ColumnMovingPrePhase";
        /// <summary>
        /// <para>Gets/sets the column moving pre phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnMovingPrePhase
        {
            get
            {
                return this._columnMovingPrePhase;
            }
            set
            {
                GridAnimationPhaseSettings old = this._columnMovingPrePhase;
                this._columnMovingPrePhase = value;
                OnPropertyChanged(
                ColumnMovingPrePhasePropertyName,
                old,
                this._columnMovingPrePhase);
            }
        }

        #endregion

        #region 8. ColumnHidingMainPhase Property

        private GridAnimationPhaseSettings _columnHidingMainPhase;
        internal const string ColumnHidingMainPhasePropertyName = "ColumnHidingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column hiding main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnHidingMainPhase
        {
            get
            {
                return this._columnHidingMainPhase;
            }
            set
            {
                GridAnimationPhaseSettings old = this._columnHidingMainPhase;
                this._columnHidingMainPhase = value;
                OnPropertyChanged(
                ColumnHidingMainPhasePropertyName,
                old,
                this._columnHidingMainPhase);
            }
        }

        #endregion

        #region 9. ColumnHidingPostPhase Property

        private GridAnimationPhaseSettings _columnHidingPostPhase;
        internal const string ColumnHidingPostPhasePropertyName = "ColumnHidingPostPhase";
        /// <summary>
        /// <para>Gets/sets the column hiding post phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnHidingPostPhase
        {
            get
            {
                return this._columnHidingPostPhase;
            }
            set
            {
                // The override moves the hiding post forwarding handler from the old object to the
                // new one, the same way as for the other phases.
                GridAnimationPhaseSettings old = this._columnHidingPostPhase;
                this._columnHidingPostPhase = value;
                OnPropertyChanged(
                ColumnHidingPostPhasePropertyName,
                old,
                this._columnHidingPostPhase);
            }
        }

        #endregion

        #region 10. ColumnExchangingMainPhase Property

        private GridAnimationPhaseSettings _columnExchangingMainPhase;
        internal const string ColumnExchangingMainPhasePropertyName = "ColumnExchangingMainPhase";
        /// <summary>
        /// <para>Gets/sets the column exchanging main phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnExchangingMainPhase
        {
            get
            {
                return this._columnExchangingMainPhase;
            }
            set
            {
                GridAnimationPhaseSettings old = this._columnExchangingMainPhase;
                this._columnExchangingMainPhase = value;
                OnPropertyChanged(
                ColumnExchangingMainPhasePropertyName,
                old,
                this._columnExchangingMainPhase);
            }
        }

        #endregion

        #region 11. ColumnExchangingCleanupPhase Property

        private GridAnimationPhaseSettings _columnExchangingCleanupPhase;
        internal const string ColumnExchangingCleanupPhasePropertyName = "ColumnExchangingCleanupPhase";
        /// <summary>
        /// <para>Gets/sets the column exchanging clean up phase</para>
        /// </summary>
        [SuppressWidgetMember]
        public GridAnimationPhaseSettings ColumnExchangingCleanupPhase
        {
            get
            {
                return this._columnExchangingCleanupPhase;
            }
            set
            {
                // This is the last phase property. The override moves the cleanup forwarding
                // handler from the old object to the new one.
                GridAnimationPhaseSettings old = this._columnExchangingCleanupPhase;
                this._columnExchangingCleanupPhase = value;
                OnPropertyChanged(
                ColumnExchangingCleanupPhasePropertyName,
                old,
                this._columnExchangingCleanupPhase);
            }
        }

        #endregion

        #endregion

        #region Internal Members

        internal object ExternalObject { get; set; }

        /// <summary>
        /// PropertyChanged listeners run first and the subscription moves only afterwards. While a
        /// listener's callback is running, the new phase object does not have its forwarding
        /// handler yet.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, Object oldValue, Object newValue)
        {
            // Copying the delegate into a local means that if a subscriber is removed between the
            // null check and the call, the call still uses a non-null delegate.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                // Listeners receive only the property name. The old and new objects are passed
                // only to PropertyUpdatedOverride.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }

            // This call runs even when nobody listens to PropertyChanged, so the handler moves
            // never depend on listeners being present.
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// The method is virtual and switches on the const name strings. An override in a subclass
        /// that does not call this base method stops the forwarding handlers from being moved.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            switch (propertyName)
            {
                case ColumnPropertyUpdatingMainPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnPropertyUpdatingMainPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnPropertyUpdatingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnAddingMainPhasePropertyName:
                    // The cast requires the phase object to implement INotifyPropertyChanged. A
                    // value that did not would throw InvalidCastException here, after the field
                    // has already changed and PropertyChanged has already been raised.
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnAddingMainPhasePropertyChanged;
                    }
                    // When old and new are the same instance, as the forwarding handlers below
                    // arrange, the removal and the addition cancel out. The object ends up with
                    // exactly one copy of the handler.
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnAddingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnAddingPrePhasePropertyName:
                    // Null checks on both sides let a phase be cleared to null or set from null
                    // without a NullReferenceException.
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnAddingPrePhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnAddingPrePhasePropertyChanged;
                    }
                    break;
                case ColumnShowingMainPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnShowingMainPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnShowingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnShowingPrePhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnShowingPrePhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnShowingPrePhasePropertyChanged;
                    }
                    break;
                // In every case the phase's own handler is detached and attached. A handler
                // attached under the wrong case would report changes under another phase's name.
                case ColumnMovingMainPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnMovingMainPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnMovingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnMovingPrePhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnMovingPrePhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnMovingPrePhasePropertyChanged;
                    }
                    break;
                case ColumnHidingMainPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnHidingMainPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnHidingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnHidingPostPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnHidingPostPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnHidingPostPhasePropertyChanged;
                    }
                    break;
                                case ColumnExchangingMainPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnExchangingMainPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnExchangingMainPhasePropertyChanged;
                    }
                    break;
                case ColumnExchangingCleanupPhasePropertyName:
                    if (oldValue != null)
                    {
                        ((INotifyPropertyChanged)oldValue).PropertyChanged -= this.ColumnExchangingCleanupPhasePropertyChanged;
                    }
                    if (newValue != null)
                    {
                        ((INotifyPropertyChanged)newValue).PropertyChanged += this.ColumnExchangingCleanupPhasePropertyChanged;
                    }
                    break;
// Any name without a case label here takes no subscription action. Only the PropertyChanged event
// raised earlier affects it.
default:
                    break;
            }
        }
        /// <summary>
        /// The change is reported under the property updating main phase name, with the current
        /// instance passed as both old and new.
        /// </summary>
        private void ColumnPropertyUpdatingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnPropertyUpdatingMainPhasePropertyName,
                this.ColumnPropertyUpdatingMainPhase,
                this.ColumnPropertyUpdatingMainPhase);
        }
        /// <summary>
        /// The sender and the event arguments are ignored, so the name of the inner setting that
        /// changed is not passed on. For example, a change to DurationMilliseconds on the adding
        /// main phase reaches listeners as "ColumnAddingMainPhase". Old and new are both the
        /// current instance, so the override keeps exactly one handler on it.
        /// </summary>
        private void ColumnAddingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnAddingMainPhasePropertyName,
                this.ColumnAddingMainPhase,
                this.ColumnAddingMainPhase);
        }
        /// <summary>
        /// The change is reported under the adding pre phase name, with the current instance passed
        /// as both old and new.
        /// </summary>
        private void ColumnAddingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnAddingPrePhasePropertyName,
                this.ColumnAddingPrePhase,
                this.ColumnAddingPrePhase);
        }
        /// <summary>
        /// The showing main phase was built by Clone, so edits to it are forwarded under its own
        /// name, not the adding main name.
        /// </summary>
        private void ColumnShowingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnShowingMainPhasePropertyName,
                this.ColumnShowingMainPhase,
                this.ColumnShowingMainPhase);
        }
        /// <summary>
        /// The change is forwarded under the showing pre phase name. The inner setting's name is
        /// dropped here as well.
        /// </summary>
        private void ColumnShowingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnShowingPrePhasePropertyName,
                this.ColumnShowingPrePhase,
                this.ColumnShowingPrePhase);
        }
        /// <summary>
        /// The change is reported under the moving main phase name, with the current instance
        /// passed as both values.
        /// </summary>
        private void ColumnMovingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnMovingMainPhasePropertyName,
                this.ColumnMovingMainPhase,
                this.ColumnMovingMainPhase);
        }
        /// <summary>
        /// The change is forwarded under the moving pre phase name, using the same remove-and-add
        /// on the current instance.
        /// </summary>
        private void ColumnMovingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnMovingPrePhasePropertyName,
                this.ColumnMovingPrePhase,
                this.ColumnMovingPrePhase);
        }
        /// <summary>
        /// The change is reported under the hiding main phase name. The override keeps one handler
        /// on the current object.
        /// </summary>
        private void ColumnHidingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnHidingMainPhasePropertyName,
                this.ColumnHidingMainPhase,
                this.ColumnHidingMainPhase);
        }
        /// <summary>
        /// The change is forwarded under the hiding post phase name, and the sender and arguments
        /// are ignored.
        /// </summary>
        private void ColumnHidingPostPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnHidingPostPhasePropertyName,
                this.ColumnHidingPostPhase,
                this.ColumnHidingPostPhase);
        }
        /// <summary>
        /// The change is reported under the exchanging main phase name, with the current instance
        /// as both old and new.
        /// </summary>
        private void ColumnExchangingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnExchangingMainPhasePropertyName,
                this.ColumnExchangingMainPhase,
                this.ColumnExchangingMainPhase);
        }
        /// <summary>
        /// The change is forwarded under the cleanup phase name, which goes through the same
        /// PropertyChanged then override order as every other phase.
        /// </summary>
        private void ColumnExchangingCleanupPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(
                ColumnExchangingCleanupPhasePropertyName,
                this.ColumnExchangingCleanupPhase,
                this.ColumnExchangingCleanupPhase);
        }
        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Occurs when a property has changed and the new value for that property should be reflected in the UI.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
