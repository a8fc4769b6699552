/*
 * Attaches ten column animation phases, for adding, showing, hiding, moving and exchanging
 * columns, to a wrapped implementation object. Each of the five actions has a main phase and one
 * extra pre, post or cleanup phase. Each phase property stores a phase settings wrapper, and its
 * change callback sets a guard name, hands that wrapper's implementation object to the matching
 * member of this object's implementation, and clears the guard. The handler for the
 * implementation's PropertyChanged only checks the guard and copies nothing back, so values flow
 * from these properties to the implementation and not the other way.
 */
using System.ComponentModel;
using Windows.UI.Xaml;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Controls;

namespace Infragistics.Controls
{
/// <summary>
/// Holds phase settings objects rather than timing numbers. The durations, delays and easing for
/// each phase are held by the GridAnimationPhaseSettings assigned to it.
/// </summary>
public class GridColumnAnimationSettings : DependencyObject
{
    /// <summary>
    /// The implementation that receives each phase's implementation object. It is assigned once, by
    /// the constructor.
    /// </summary>
    private Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings _GridColumnAnimationSettingsImplementation;

    /// <summary>
    /// Returned so that an owner can pass it to its own implementation, in the same way that this
    /// class passes each phase's Implementation.
    /// </summary>
    internal Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings Implementation
    {
        get
        {
            return this._GridColumnAnimationSettingsImplementation;
        }
    }

    /// <summary>
    /// Creates a fresh implementation, so every instance built in XAML has its own.
    /// </summary>
    public GridColumnAnimationSettings() :
            this(new Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings())
    {
    }

    /// <summary>
    /// Stores the given implementation and attaches the change handler only when it is non-null.
    /// </summary>
    internal GridColumnAnimationSettings(Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings GridColumnAnimationSettingsImpl)
    {
        _GridColumnAnimationSettingsImplementation = GridColumnAnimationSettingsImpl;
    
        if( _GridColumnAnimationSettingsImplementation != null ) {
        
            ((INotifyPropertyChanged)_GridColumnAnimationSettingsImplementation).PropertyChanged += 
            new PropertyChangedEventHandler(_GridColumnAnimationSettingsImplementation_PropertyChanged);
        }
    }

/// <summary>
/// Name of the phase property whose value is being passed to the implementation, and null between
/// writes.
/// </summary>
internal string GridColumnAnimationSettingsCurrentlyWritingPropertyName { get; set; }

    
	/// <summary>
	/// Returns early for the guarded name and does nothing more in any other case, so phases set
	/// directly on the implementation are not reflected in these properties.
	/// </summary>
	private void _GridColumnAnimationSettingsImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
        string propertyName = args.PropertyName;
        
        if (propertyName == this.GridColumnAnimationSettingsCurrentlyWritingPropertyName){
            // Do not handle the PropertyChanged
            // event because the backing GeneratedCode
			// property is being written.
            return;
        }
    }

    /// <summary>
    /// Default null: reading ColumnAddingMainPhase before a set returns null, and the
    /// implementation's member keeps whatever it already held. Because the default is null, the
    /// callback runs on the first non-null assignment.
    /// </summary>
    public static readonly DependencyProperty ColumnAddingMainPhaseProperty =
        DependencyProperty.Register( "ColumnAddingMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				// The cast succeeds for null, but the next steps read Implementation from the
				// value, so the assigned phase must be non-null.
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnAddingMainPhase";			
				// Hands over the wrapper's implementation object rather than the wrapper, which
				// keeps the implementation layer free of XAML types.
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnAddingMainPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// The getter casts the stored object back to GridAnimationPhaseSettings. The setter only calls
    /// SetValue, so the hand-over takes place in the callback registered above.
    /// </summary>
    public GridAnimationPhaseSettings ColumnAddingMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnAddingMainPhaseProperty);
        }

        set
        {
            SetValue(ColumnAddingMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// The pre phase for adding columns is held apart from the main one. Assigning the same
    /// GridAnimationPhaseSettings to both passes one implementation object to both members.
    /// </summary>
    public static readonly DependencyProperty ColumnAddingPrePhaseProperty =
        DependencyProperty.Register( "ColumnAddingPrePhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnAddingPrePhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnAddingPrePhase = castedValue.Implementation;
				// Clearing the guard after the write lets later implementation events for
				// ColumnAddingPrePhase reach the handler again.
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnAddingPrePhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnAddingPrePhaseProperty);
        }

        set
        {
            SetValue(ColumnAddingPrePhaseProperty, value);
        }
    }



    /// <summary>
    /// The guard string set in this callback must equal the name the implementation raises,
    /// ColumnShowingMainPhase, for the handler's early return to apply.
    /// </summary>
    public static readonly DependencyProperty ColumnShowingMainPhaseProperty =
        DependencyProperty.Register( "ColumnShowingMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnShowingMainPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnShowingMainPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnShowingMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnShowingMainPhaseProperty);
        }

        set
        {
            SetValue(ColumnShowingMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// Example: a new GridAnimationPhaseSettings whose DurationMilliseconds was set to 200 is
    /// stored here. The callback then gives its implementation, which already holds 200, to
    /// ColumnShowingPrePhase on this object's implementation.
    /// </summary>
    public static readonly DependencyProperty ColumnShowingPrePhaseProperty =
        DependencyProperty.Register( "ColumnShowingPrePhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnShowingPrePhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnShowingPrePhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnShowingPrePhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnShowingPrePhaseProperty);
        }

        set
        {
            SetValue(ColumnShowingPrePhaseProperty, value);
        }
    }



    /// <summary>
    /// Hiding pairs its main phase with a post phase rather than a pre phase. Both follow the same
    /// set-guard, write, clear-guard order.
    /// </summary>
    public static readonly DependencyProperty ColumnHidingMainPhaseProperty =
        DependencyProperty.Register( "ColumnHidingMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnHidingMainPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnHidingMainPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnHidingMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnHidingMainPhaseProperty);
        }

        set
        {
            SetValue(ColumnHidingMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// Replacing the post phase of hiding with another phase object runs the callback again, which
    /// passes the new object's implementation to ColumnHidingPostPhase on the implementation.
    /// </summary>
    public static readonly DependencyProperty ColumnHidingPostPhaseProperty =
        DependencyProperty.Register( "ColumnHidingPostPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnHidingPostPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnHidingPostPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// A value set through this accessor reaches the implementation only through the change
    /// callback of ColumnHidingPostPhaseProperty.
    /// </summary>
    public GridAnimationPhaseSettings ColumnHidingPostPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnHidingPostPhaseProperty);
        }

        set
        {
            SetValue(ColumnHidingPostPhaseProperty, value);
        }
    }



    /// <summary>
    /// The callback runs only when the stored reference changes, so assigning the phase object
    /// already held does not repeat the write to the implementation.
    /// </summary>
    public static readonly DependencyProperty ColumnMovingMainPhaseProperty =
        DependencyProperty.Register( "ColumnMovingMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnMovingMainPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnMovingMainPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnMovingMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnMovingMainPhaseProperty);
        }

        set
        {
            SetValue(ColumnMovingMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// Written to ColumnMovingPrePhase on the implementation under a guard name with the same
    /// spelling. A mismatch between the two strings would let the echo reach the handler.
    /// </summary>
    public static readonly DependencyProperty ColumnMovingPrePhaseProperty =
        DependencyProperty.Register( "ColumnMovingPrePhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnMovingPrePhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnMovingPrePhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnMovingPrePhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnMovingPrePhaseProperty);
        }

        set
        {
            SetValue(ColumnMovingPrePhaseProperty, value);
        }
    }



    /// <summary>
    /// Main phase for exchanging columns, handed to ColumnExchangingMainPhase on the implementation
    /// in the same guarded sequence as the other phases.
    /// </summary>
    public static readonly DependencyProperty ColumnExchangingMainPhaseProperty =
        DependencyProperty.Register( "ColumnExchangingMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnExchangingMainPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnExchangingMainPhase = castedValue.Implementation;
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings ColumnExchangingMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnExchangingMainPhaseProperty);
        }

        set
        {
            SetValue(ColumnExchangingMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// Exchanging uses a cleanup phase as its second phase, and it is the only phase here with that
    /// name. It is wired exactly like the pre and post phases.
    /// </summary>
    public static readonly DependencyProperty ColumnExchangingCleanupPhaseProperty =
        DependencyProperty.Register( "ColumnExchangingCleanupPhase", typeof(GridAnimationPhaseSettings), typeof(GridColumnAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridColumnAnimationSettings GridColumnAnimationSettingsInstance = (GridColumnAnimationSettings)sender;
				
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = "ColumnExchangingCleanupPhase";			
				GridColumnAnimationSettingsInstance._GridColumnAnimationSettingsImplementation.ColumnExchangingCleanupPhase = castedValue.Implementation;
				// Resets the guard so the handler treats later implementation events for
				// ColumnExchangingCleanupPhase as external again.
				GridColumnAnimationSettingsInstance.GridColumnAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// As with the other phase accessors, the getter returns null until a phase has been assigned,
    /// because the metadata default is null.
    /// </summary>
    public GridAnimationPhaseSettings ColumnExchangingCleanupPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(ColumnExchangingCleanupPhaseProperty);
        }

        set
        {
            SetValue(ColumnExchangingCleanupPhaseProperty, value);
        }
    }



    
}

}
