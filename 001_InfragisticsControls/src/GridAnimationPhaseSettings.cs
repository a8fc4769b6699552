/*
 * Mirrors a set of animation phase values (durations, delays, a finish-together flag and an easing
 * type) between a XAML dependency object and a wrapped implementation object. A set on a public
 * property stores the value in its dependency property, and that property's change callback writes
 * the value into the implementation while the property's name sits in a guard field. When the
 * implementation raises PropertyChanged for a name that is not under the guard, the handler copies
 * the implementation's value back through the public setter, which writes it to the implementation
 * again under the guard. Each callback must set the guard before its write and clear it
 * afterwards, so that only the echo of the property being written is skipped.
 */
using System.ComponentModel;
using Windows.UI.Xaml;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Controls;

namespace Infragistics.Controls
{
/// <summary>
/// Each public value property is a thin accessor over a registered dependency property, while the
/// values the grid uses are held by the wrapped implementation object.
/// </summary>
public class GridAnimationPhaseSettings : DependencyObject
{
    /// <summary>
    /// The wrapped object that receives every value set here; the constructor stores it and
    /// subscribes to its PropertyChanged event.
    /// </summary>
    private Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings _GridAnimationPhaseSettingsImplementation;

    /// <summary>
    /// Exposes the wrapped object so owning settings classes can hand it to their own
    /// implementations, as the phase properties of GridAnimationSettings and
    /// GridColumnAnimationSettings do.
    /// </summary>
    internal Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings Implementation
    {
        get
        {
            return this._GridAnimationPhaseSettingsImplementation;
        }
    }

    /// <summary>
    /// The public constructor creates a fresh implementation, so a phase declared in XAML owns its
    /// own implementation object from the start.
    /// </summary>
    public GridAnimationPhaseSettings() :
            this(new Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings())
    {
    }

    /// <summary>
    /// Stores the given implementation as it is. The handler is attached only when the
    /// implementation is non-null, so with null no change from that side ever reaches this object.
    /// </summary>
    internal GridAnimationPhaseSettings(Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings GridAnimationPhaseSettingsImpl)
    {
        _GridAnimationPhaseSettingsImplementation = GridAnimationPhaseSettingsImpl;
    
        if( _GridAnimationPhaseSettingsImplementation != null ) {
        
            ((INotifyPropertyChanged)_GridAnimationPhaseSettingsImplementation).PropertyChanged += 
            new PropertyChangedEventHandler(_GridAnimationPhaseSettingsImplementation_PropertyChanged);
        }
    }

/// <summary>
/// Guard that holds the name of the property whose value is being written into the implementation,
/// and is null when no write is in progress. It holds one name at a time, so only the change event
/// for that exact property is suppressed.
/// </summary>
internal string GridAnimationPhaseSettingsCurrentlyWritingPropertyName { get; set; }

    
/// <summary>
/// Reading before any set returns the metadata default of 300. The change callback, and with it the
/// write into the implementation, runs only when a different value is stored.
/// </summary>
public int DurationMilliseconds
    {
        get
        {
            return (int)GetValue(DurationMillisecondsProperty);
        }

        set
        {
            SetValue(DurationMillisecondsProperty, value);
        }
    }



/// <summary>
/// Default 0 from the metadata. The setter only calls SetValue, and the write into the
/// implementation happens in the callback registered with HoldInitialMillisecondsProperty.
/// </summary>
public int HoldInitialMilliseconds
    {
        get
        {
            return (int)GetValue(HoldInitialMillisecondsProperty);
        }

        set
        {
            SetValue(HoldInitialMillisecondsProperty, value);
        }
    }



/// <summary>
/// Default -1 in the metadata. The value is passed to the implementation unchanged, with no range
/// check on this side.
/// </summary>
public int PerItemDelayMilliseconds
    {
        get
        {
            return (int)GetValue(PerItemDelayMillisecondsProperty);
        }

        set
        {
            SetValue(PerItemDelayMillisecondsProperty, value);
        }
    }



/// <summary>
/// Default -1, like PerItemDelayMilliseconds, but stored in its own dependency property and written
/// to its own implementation member.
/// </summary>
public int SubItemDurationMilliseconds
    {
        get
        {
            return (int)GetValue(SubItemDurationMillisecondsProperty);
        }

        set
        {
            SetValue(SubItemDurationMillisecondsProperty, value);
        }
    }



/// <summary>
/// Default 300, the same as DurationMilliseconds, but the two are separate dependency properties
/// that are written to separate implementation members.
/// </summary>
public int DesiredSubItemDurationMilliseconds
    {
        get
        {
            return (int)GetValue(DesiredSubItemDurationMillisecondsProperty);
        }

        set
        {
            SetValue(DesiredSubItemDurationMillisecondsProperty, value);
        }
    }



/// <summary>
/// The dependency property stores the value boxed, so the getter unboxes it with a cast. The
/// default is false.
/// </summary>
public bool ShouldItemsFinishSimultaneously
    {
        get
        {
            return (bool)GetValue(ShouldItemsFinishSimultaneouslyProperty);
        }

        set
        {
            SetValue(ShouldItemsFinishSimultaneouslyProperty, value);
        }
    }



/// <summary>
/// Typed with the public easing type. The implementation keeps its own type of the same name, and
/// the value is converted by a cast in both directions.
/// </summary>
public GridEasingFunctionType EasingFunctionType
    {
        get
        {
            return (GridEasingFunctionType)GetValue(EasingFunctionTypeProperty);
        }

        set
        {
            SetValue(EasingFunctionTypeProperty, value);
        }
    }



	/// <summary>
	/// Handles changes raised by the implementation. The guard check comes first: while a callback
	/// writes DurationMilliseconds into the implementation, the implementation's event for that
	/// same name returns here with no effect, so the value is not pushed back into the property
	/// that is in the middle of changing.
	/// </summary>
	private void _GridAnimationPhaseSettingsImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
        string propertyName = args.PropertyName;
        
        if (propertyName == this.GridAnimationPhaseSettingsCurrentlyWritingPropertyName){
            // Do not handle the PropertyChanged
            // event because the backing GeneratedCode
			// property is being written.
            return;
        }
        
        // Each case copies the implementation's current value through the public setter. For
        // example, if the implementation changes DurationMilliseconds to 500, the setter stores
        // 500 and the callback runs with the guard set to that name. It writes 500 back, and the
        // guard drops the event that follows. Names that are not listed are ignored.
        switch (propertyName)
        {
			
            case "DurationMilliseconds":
                this.DurationMilliseconds = _GridAnimationPhaseSettingsImplementation.DurationMilliseconds;
                break;
				
            case "HoldInitialMilliseconds":
                this.HoldInitialMilliseconds = _GridAnimationPhaseSettingsImplementation.HoldInitialMilliseconds;
                break;
				
            case "PerItemDelayMilliseconds":
                this.PerItemDelayMilliseconds = _GridAnimationPhaseSettingsImplementation.PerItemDelayMilliseconds;
                break;
				
            case "SubItemDurationMilliseconds":
                this.SubItemDurationMilliseconds = _GridAnimationPhaseSettingsImplementation.SubItemDurationMilliseconds;
                break;
				
            case "DesiredSubItemDurationMilliseconds":
                this.DesiredSubItemDurationMilliseconds = _GridAnimationPhaseSettingsImplementation.DesiredSubItemDurationMilliseconds;
                break;
				
            case "ShouldItemsFinishSimultaneously":
                this.ShouldItemsFinishSimultaneously = _GridAnimationPhaseSettingsImplementation.ShouldItemsFinishSimultaneously;
                break;
				
            case "EasingFunctionType":
                // The cast converts from the implementation's easing type to the public one. For
                // enums the cast keeps the underlying number, so the members of the two types must
                // correspond one to one.
                this.EasingFunctionType = (GridEasingFunctionType)_GridAnimationPhaseSettingsImplementation.EasingFunctionType;
                break;
        }
    }

    /// <summary>
    /// Registers the property with a default of 300 and a callback that runs whenever the stored
    /// value changes. The callback sets the guard, writes to the implementation and then clears the
    /// guard. The order matters: if the guard were cleared before the write, the implementation's
    /// change event would run the setter here again.
    /// </summary>
    public static readonly DependencyProperty DurationMillisecondsProperty =
        DependencyProperty.Register( "DurationMilliseconds", typeof(int), typeof(GridAnimationPhaseSettings), new PropertyMetadata(  300, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				// e.NewValue is the value already stored in the dependency property, boxed, and
				// sender is the instance whose property changed.
				int castedValue = (int)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "DurationMilliseconds";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.DurationMilliseconds = castedValue;
				// Cleared straight after the write, so later changes that start in the
				// implementation are forwarded back to this object again.
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default 0. The guard string must equal the name the implementation raises in
    /// PropertyChanged, or the handler would not recognise the echo of this write.
    /// </summary>
    public static readonly DependencyProperty HoldInitialMillisecondsProperty =
        DependencyProperty.Register( "HoldInitialMilliseconds", typeof(int), typeof(GridAnimationPhaseSettings), new PropertyMetadata(  0, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				int castedValue = (int)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "HoldInitialMilliseconds";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.HoldInitialMilliseconds = castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default -1. A negative value is stored and forwarded like any other, because this callback
    /// does no coercion.
    /// </summary>
    public static readonly DependencyProperty PerItemDelayMillisecondsProperty =
        DependencyProperty.Register( "PerItemDelayMilliseconds", typeof(int), typeof(GridAnimationPhaseSettings), new PropertyMetadata(  -1, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				int castedValue = (int)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "PerItemDelayMilliseconds";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.PerItemDelayMilliseconds = castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default -1, with the same set-guard, write, clear-guard sequence under the name
    /// SubItemDurationMilliseconds.
    /// </summary>
    public static readonly DependencyProperty SubItemDurationMillisecondsProperty =
        DependencyProperty.Register( "SubItemDurationMilliseconds", typeof(int), typeof(GridAnimationPhaseSettings), new PropertyMetadata(  -1, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				int castedValue = (int)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "SubItemDurationMilliseconds";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.SubItemDurationMilliseconds = castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default 300. This callback writes only to DesiredSubItemDurationMilliseconds on the
    /// implementation and does not touch SubItemDurationMilliseconds.
    /// </summary>
    public static readonly DependencyProperty DesiredSubItemDurationMillisecondsProperty =
        DependencyProperty.Register( "DesiredSubItemDurationMilliseconds", typeof(int), typeof(GridAnimationPhaseSettings), new PropertyMetadata(  300, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				int castedValue = (int)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "DesiredSubItemDurationMilliseconds";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.DesiredSubItemDurationMilliseconds = castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default false. The callback unboxes e.NewValue as bool before writing it to the
    /// implementation.
    /// </summary>
    public static readonly DependencyProperty ShouldItemsFinishSimultaneouslyProperty =
        DependencyProperty.Register( "ShouldItemsFinishSimultaneously", typeof(bool), typeof(GridAnimationPhaseSettings), new PropertyMetadata( false, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				bool castedValue = (bool)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "ShouldItemsFinishSimultaneously";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.ShouldItemsFinishSimultaneously = castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// Default CubicInOut. Before writing, the callback converts the value to the implementation's
    /// easing type with a cast, which mirrors the cast in the handler's EasingFunctionType case.
    /// </summary>
    public static readonly DependencyProperty EasingFunctionTypeProperty =
        DependencyProperty.Register( "EasingFunctionType", typeof(GridEasingFunctionType), typeof(GridAnimationPhaseSettings), new PropertyMetadata( GridEasingFunctionType.CubicInOut, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridEasingFunctionType castedValue = (GridEasingFunctionType)e.NewValue;			
				GridAnimationPhaseSettings GridAnimationPhaseSettingsInstance = (GridAnimationPhaseSettings)sender;
				
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = "EasingFunctionType";			
				GridAnimationPhaseSettingsInstance._GridAnimationPhaseSettingsImplementation.EasingFunctionType = (Infragistics.Controls.Grid.Implementation.GridEasingFunctionType)castedValue;
				GridAnimationPhaseSettingsInstance.GridAnimationPhaseSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    
}

}
