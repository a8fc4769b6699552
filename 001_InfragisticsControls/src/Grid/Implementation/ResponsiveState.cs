using System.Runtime.CompilerServices;
using System;
using Windows.Foundation;
namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a state in which the <see cref="XamGrid"/>'s columns may be in as the control gets resized.
    /// </summary>
    [WidgetAttribute]
    internal class ResponsiveState
    {
        private bool _isManualState = false;
        private ResponsivePhasesCollection _responsivePhases = new ResponsivePhasesCollection();
        #region Public Properties
        #region ExternalObject
        /// <summary>
        /// Gets or sets an external object that was created by a wrapping platform.
        /// </summary>
        internal object ExternalObject { get; set; }
        #endregion // ExternalObject
        #region Name
        /// <summary>
        /// Gets or sets the name of the <see cref="ResponsiveState"/> object.
        /// </summary>
        public String Name { get; set; }
        #endregion // Name
        #region MinimumWidth

        /// <summary>
        /// Gets or sets the minimum width that the columns’ control or <see cref="XamDataChart"/> must reach so that this <see cref="ResponsiveState"/> can become effective.
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        public double MinimumWidth { get; set; }

        #endregion // MinimumWidth
        #region MaximumWidth

        /// <summary>
        /// Gets or sets the maximum width that the columns’ control or <see cref="XamDataChart"/> must reach so that this <see cref="ResponsiveState"/> can become effective.
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        public double MaximumWidth { get; set; }

        #endregion // MaximumWidth

        #region IsManualState
        /// <summary>
        /// Gets or sets whether <see cref="MaximumWidth"/> and <see cref="MinimumWidth"/> are taken into account or not when evaluating this <see cref="ResponsiveState"/> for applicability.
        /// </summary>
        public bool IsManualState
        {
            get
            {
                return this._isManualState;
            }
            set
            {
                this._isManualState = value;
            }
        }
        #endregion // IsManualState
        #endregion // Public Properties
        #region Internal Properties
        #region ActivePhase
        /// <summary>
        /// Gets or sets the ActivePhase of the <see cref="ResponsiveState"/> object.
        /// </summary>
        internal int ActivePhase { get; set; }
        #endregion // ActivePhase
        #region ResponsivePhases
        /// <summary>
        /// Gets the collection of the <see cref="ResponsivePhase"/> s.
        /// </summary>
        internal ResponsivePhasesCollection ResponsivePhases
        {
            get
            {
                return this._responsivePhases;
            }
        }
        #endregion // ResponsivePhases
        #endregion // Internal Properties

        #region Events
        #region StateEntering

        /// <summary>
        /// Event indicating that this <see cref="ResponsiveState"/> is about to become active.
        /// </summary>
        public event ResponsiveStateEnteringEventHandler StateEntering;
        internal void OnStateEntering()
        {
            if (StateEntering != null)
            {
                StateEntering(this, new ResponsiveStateEnteringEventArgs());
            }
        }
        #endregion // StateEntering
        #region StateEntered

        /// <summary>
        /// Event indicating that this <see cref="ResponsiveState"/> has become active.
        /// </summary>
        public event ResponsiveStateEnteredEventHandler StateEntered;
        internal void OnStateEntered()
        {
            if (StateEntered != null)
            {
                StateEntered(this, new ResponsiveStateEnteredEventArgs());
            }
        }
        #endregion // StateEntered
        #region StateExited

        /// <summary>
        /// Event indicating that the <see cref="ResponsiveState"/> has exited.
        /// </summary>
        public event ResponsiveStateExitedEventHandler StateExited;
        internal void OnStateExited()
        {
            if (StateExited != null)
            {
                StateExited(this, new ResponsiveStateExitedEventArgs());
            }
        }
        #endregion // StateExited
        #endregion // Events

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponsiveState"/> class.
        /// </summary>
        public ResponsiveState()
        {
        }
        #endregion // Constructor
    }
}
