/*
 * Exposes a grid responsive state, with its name, width range and manual flag, as dependency
 * properties kept in two-way step with a wrapped implementation state. Each property callback
 * writes to the implementation while ResponsiveStateCurrentlyWritingPropertyName names that
 * property, and the PropertyChanged handler copies changes back except for that name, so values do
 * not echo. The constructor also wraps the implementation's phase list in a
 * ResponsivePhasesCollection. The Entering, Entered and Exited events stay attached to the
 * implementation's events only while they have subscribers, and re-raise them with wrapped
 * arguments and this object as sender.
 */
using System.ComponentModel;
using Collections = System.Collections.Generic;
using System.Runtime.CompilerServices;

using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.Implementation;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a collection of Phases to be applied when this state is entered.
	/// </summary>
	public class ResponsiveState : DependencyObject
	{
		
		/// <summary>
		/// Wrapped implementation. Every property callback, the phase collection and the event
		/// forwarding all go through it.
		/// </summary>
		private Infragistics.Controls.Grid.Implementation.ResponsiveState _ResponsiveStateImplementation = null;
		/// <summary>
		/// Public subscriber lists for the three events. Null means no subscriber, which is the
		/// condition the add and remove accessors test to attach to or detach from the
		/// implementation.
		/// </summary>
		private ResponsiveStateEnteringEventHandler _stateEntering;
		private ResponsiveStateEnteredEventHandler _stateEntered;
		private ResponsiveStateExitedEventHandler _stateExited;
		internal Infragistics.Controls.Grid.Implementation.ResponsiveState Implementation { 
			get {
				return _ResponsiveStateImplementation;

			} 
		}
		#region Infrastructure

		#region Methods
		private void OnCreateResponsiveState()
		{
			// Wraps the implementation's own ResponsivePhases list instead of creating a separate
			// one. ResponsivePhases has no setter, so this call is where its value comes from.
			this.SetValue(ResponsivePhasesProperty, new ResponsivePhasesCollection(this.Implementation.ResponsivePhases));
		}

		#endregion //Methods

		#endregion //Infrastructure



		/// <summary>
		/// Initializes an instance of the <see cref="ResponsiveState"/> class.
		/// </summary>
		public ResponsiveState()
			: this( new Infragistics.Controls.Grid.Implementation.ResponsiveState())
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="ResponsiveState"/> class.
		/// </summary>
		/// <param name="ResponsiveStateImpl">The implementation instance this managed instance will wrap.</param>
		internal ResponsiveState(Infragistics.Controls.Grid.Implementation.ResponsiveState ResponsiveStateImpl)
		{
			#region Infrastructure
			this._ResponsiveStateImplementation = ResponsiveStateImpl;
			// The is test is false for null, so a null implementation skips the subscription.
			// OnCreateResponsiveState below still reads Implementation, so construction needs a
			// real implementation.
			if ( this._ResponsiveStateImplementation is System.ComponentModel.INotifyPropertyChanged )
			{
				
				
				(this._ResponsiveStateImplementation as System.ComponentModel.INotifyPropertyChanged).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_ResponsiveStateImplementation_PropertyChanged);
			}
			#region Phase 2
			// Runs after the field is assigned, since it reads Implementation.ResponsivePhases.
			OnCreateResponsiveState();
			#endregion Phase 2
			#endregion //Infrastructure	
		}

		#region Infrastructure

		internal string ResponsiveStateCurrentlyWritingPropertyName { get; set; }

		#endregion //Infrastructure
		#region Name

		/// <summary>
		/// Gets/Sets the name of the ResponsiveState.
		/// </summary>
		/// <seealso cref="NameProperty"/>
		public string Name
		{
			get
			{
				return (string)this.GetValue(NameProperty);
			}
			set
			{
				this.SetValue(NameProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="Name"/> dependency property.
		/// </summary>
		/// <seealso cref="Name"/>

		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name"
		, typeof(string)
		, typeof(ResponsiveState)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			// Writes the new name to the implementation between setting and clearing the marker,
			// so an echoed Name notification is dropped by the handler.
			string newValue = (string)e.NewValue;

			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = "Name";
			((ResponsiveState)sender)._ResponsiveStateImplementation.Name = newValue;
			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = null;
		}));


		#endregion //Name		
		#region MinimumWidth
		
		/// <summary>
		/// Gets/Sets the minimum width allowed for resizing the grid to this state.
		/// </summary>
		/// <seealso cref="MinimumWidthProperty"/>
		public double MinimumWidth
		{
			get
			{
				return (double)this.GetValue(MinimumWidthProperty);
			}
			set
			{
				this.SetValue(MinimumWidthProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MinimumWidth"/> dependency property.
		/// </summary>
		/// <seealso cref="MinimumWidth"/>

		public static readonly DependencyProperty MinimumWidthProperty = DependencyProperty.Register("MinimumWidth"
		, typeof(double)
		, typeof(ResponsiveState)
		, new PropertyMetadata(0.0
		, (sender, e) => 
		{
			// The default must be the double literal 0.0: a boxed int default would make the
			// (double) unboxing in the getter and here throw InvalidCastException. No ordering
			// against MaximumWidth is checked, and the value is forwarded as given.
			double newValue = (double)e.NewValue;

			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = "MinimumWidth";
			((ResponsiveState)sender)._ResponsiveStateImplementation.MinimumWidth = newValue;
			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = null;
		}));


		#endregion //MinimumWidth		
		#region MaximumWidth
		
		/// <summary>
		/// Gets/Sets the maximum width allowed for resizing the grid to this state.
		/// </summary>
		/// <seealso cref="MaximumWidthProperty"/>
		public double MaximumWidth
		{
			get
			{
				return (double)this.GetValue(MaximumWidthProperty);
			}
			set
			{
				this.SetValue(MaximumWidthProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MaximumWidth"/> dependency property.
		/// </summary>
		/// <seealso cref="MaximumWidth"/>

		public static readonly DependencyProperty MaximumWidthProperty = DependencyProperty.Register("MaximumWidth"
		, typeof(double)
		, typeof(ResponsiveState)
		, new PropertyMetadata(0.0
		, (sender, e) => 
		{
			// Also defaults to 0.0, so a new state reports 0 for both ends of its range until
			// values are set. The callback does not fire for defaults, which leaves the
			// implementation's initial value in place.
			double newValue = (double)e.NewValue;

			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = "MaximumWidth";
			((ResponsiveState)sender)._ResponsiveStateImplementation.MaximumWidth = newValue;
			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = null;
		}));


		#endregion //MaximumWidth		
		#region IsManualState
		
		/// <summary>
		/// Gets/Sets whether the state is a manual state.
		/// </summary>
		/// <seealso cref="IsManualStateProperty"/>
		public bool IsManualState
		{
			get
			{
				return (bool)this.GetValue(IsManualStateProperty);
			}
			set
			{
				this.SetValue(IsManualStateProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="IsManualState"/> dependency property.
		/// </summary>
		/// <seealso cref="IsManualState"/>

		public static readonly DependencyProperty IsManualStateProperty = DependencyProperty.Register("IsManualState"
		, typeof(bool)
		, typeof(ResponsiveState)
		, new PropertyMetadata(false
		, (sender, e) => 
		{
			// Forwards the manual flag with the same marker bracketing.
			bool newValue = (bool)e.NewValue;

			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = "IsManualState";
			((ResponsiveState)sender)._ResponsiveStateImplementation.IsManualState = newValue;
			((ResponsiveState)sender).ResponsiveStateCurrentlyWritingPropertyName = null;
		}));


		#endregion //IsManualState
		#region Private methods
		/// <summary>
		/// Copies implementation-side changes into the dependency properties. Example: the
		/// implementation sets MaximumWidth to 800 while the marker is null. The names differ, so
		/// the switch assigns this.MaximumWidth = 800, the callback writes 800 back with the marker
		/// set to MaximumWidth, and any resulting notification returns early.
		/// </summary>
		private void _ResponsiveStateImplementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			string __PropertyName = args.PropertyName;

			string currentlyWritingPropertyName = this.ResponsiveStateCurrentlyWritingPropertyName;
			// A null property name that arrives while no write is in progress equals the null
			// marker, so that notification is ignored as well.
			if ( __PropertyName == currentlyWritingPropertyName ) 
				return;

			switch ( __PropertyName )
			{
				

				case "Name":
				{
					this.Name = _ResponsiveStateImplementation.Name;
					break;
				}
				case "MinimumWidth":
				{
					this.MinimumWidth = _ResponsiveStateImplementation.MinimumWidth;
					break;
				}
				case "MaximumWidth":
				{
					this.MaximumWidth = _ResponsiveStateImplementation.MaximumWidth;
					break;
				}
				case "IsManualState":
				{
					this.IsManualState = _ResponsiveStateImplementation.IsManualState;
					break;
				}
			}
		}

		#endregion //Private methods


		#region ResponsivePhases

		/// <summary>
		/// Identifies the <see cref="ResponsivePhases"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ResponsivePhasesProperty = DependencyProperty.Register("ResponsivePhases", typeof(ResponsivePhasesCollection), typeof(ResponsiveState), new PropertyMetadata(null));

		/// <summary>
		/// Gets the collection of responsive phases.
		/// </summary>
		public ResponsivePhasesCollection ResponsivePhases
		{
			get
			{
				// Returns the collection set in the constructor; nothing in this class replaces
				// it.
				return (ResponsivePhasesCollection)this.GetValue(ResponsivePhasesProperty);
			}
		}
		#endregion // ResponsivePhases		
		#region Entering
		/// <summary>
        /// Raised when the grid is entering the state.
        /// </summary>
        public event ResponsiveStateEnteringEventHandler Entering
		{
		    add
		    {
				// Records whether any handler existed before this add, so the implementation event
				// is attached exactly once, on the transition from none to one.
				bool __subscribed = this._stateEntering != null;
		        this._stateEntering += value;
				// Adding a null delegate leaves the list null, so no attachment happens in that
				// case.
				if (this._stateEntering != null && false == __subscribed)
				{
					this.Implementation.StateEntering += new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventHandler(Implementation_StateEntering);
				}             
		    }
		    remove
		    {
				bool __subscribed = this._stateEntering != null;
		        this._stateEntering -= value;
				// Detaches only on the transition from one or more handlers to none. The new
				// delegate passed to -= matches the one added earlier because delegate equality
				// compares target and method.
				if (this._stateEntering == null && __subscribed)
				{
					this.Implementation.StateEntering -= new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventHandler(Implementation_StateEntering);
				}
		    }
		}

		private void Implementation_StateEntering(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs eventArgs)
		{
			// A new public argument object is built on each raise, even when the check below finds
			// no subscriber.
			ResponsiveStateEnteringEventArgs __newArgs = new ResponsiveStateEnteringEventArgs(eventArgs);

			// Guards against a null list, for example if the last handler is removed while the
			// implementation's event is already being raised. Subscribers see this wrapper, not
			// the implementation, as sender.
			if ( this._stateEntering != null )
				this._stateEntering(this, __newArgs);

		}
		#endregion //Entering	
		#region Entered
		/// <summary>
        /// Raised when the grid is entered the state.
        /// </summary>
        public event ResponsiveStateEnteredEventHandler Entered
		{
		    add
		    {
				// Same first-subscriber attach logic as Entering, applied to StateEntered.
				bool __subscribed = this._stateEntered != null;
		        this._stateEntered += value;
				if (this._stateEntered != null && false == __subscribed)
				{
					this.Implementation.StateEntered += new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventHandler(Implementation_StateEntered);
				}             
		    }
		    remove
		    {
				bool __subscribed = this._stateEntered != null;
		        this._stateEntered -= value;
				if (this._stateEntered == null && __subscribed)
				{
					this.Implementation.StateEntered -= new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventHandler(Implementation_StateEntered);
				}
		    }
		}

		private void Implementation_StateEntered(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs eventArgs)
		{
			ResponsiveStateEnteredEventArgs __newArgs = new ResponsiveStateEnteredEventArgs(eventArgs);

			if ( this._stateEntered != null )
				this._stateEntered(this, __newArgs);

		}
		#endregion //Entered	
		#region Exited
		/// <summary>
        /// Raised when the grid is exited the stated.
        /// </summary>
        public event ResponsiveStateExitedEventHandler Exited
		{
		    add
		    {
				bool __subscribed = this._stateExited != null;
		        this._stateExited += value;
				if (this._stateExited != null && false == __subscribed)
				{
					this.Implementation.StateExited += new Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventHandler(Implementation_StateExited);
				}             
		    }
		    remove
		    {
				bool __subscribed = this._stateExited != null;
		        this._stateExited -= value;
				if (this._stateExited == null && __subscribed)
				{
					// Detached when the last Exited handler is removed, so an unused state keeps
					// no handler on the implementation's StateExited.
					this.Implementation.StateExited -= new Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventHandler(Implementation_StateExited);
				}
		    }
		}

		private void Implementation_StateExited(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs eventArgs)
		{
			ResponsiveStateExitedEventArgs __newArgs = new ResponsiveStateExitedEventArgs(eventArgs);

			// Null-checked like the other forwarders, and raised with this object as sender.
			if ( this._stateExited != null )
				this._stateExited(this, __newArgs);

		}
		#endregion //Exited
	}
}
