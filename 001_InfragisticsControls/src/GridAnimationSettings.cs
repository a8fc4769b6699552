/*
 * Wraps an animation settings implementation for XAML use and attaches two phase settings objects
 * to it. Setting either phase property stores the phase in a dependency property. The change
 * callback then passes that phase's own implementation object to the matching member of this
 * object's implementation, under the same kind of name guard that the phase settings class uses.
 * Changes raised by the implementation are only checked against the guard, and none is copied back
 * into these properties.
 */
using System.ComponentModel;
using Windows.UI.Xaml;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Controls;

namespace Infragistics.Controls
{
public class GridAnimationSettings : DependencyObject
{
    private Infragistics.Controls.Grid.Implementation.GridAnimationSettings _GridAnimationSettingsImplementation;

    internal Infragistics.Controls.Grid.Implementation.GridAnimationSettings Implementation
    {
        get
        {
            return this._GridAnimationSettingsImplementation;
        }
    }

    public GridAnimationSettings() :
            this(new Infragistics.Controls.Grid.Implementation.GridAnimationSettings())
    {
    }

    /// <summary>
    /// Stores the given implementation and attaches the change handler only when the implementation
    /// is non-null.
    /// </summary>
    internal GridAnimationSettings(Infragistics.Controls.Grid.Implementation.GridAnimationSettings GridAnimationSettingsImpl)
    {
        _GridAnimationSettingsImplementation = GridAnimationSettingsImpl;
    
        if( _GridAnimationSettingsImplementation != null ) {
        
            ((INotifyPropertyChanged)_GridAnimationSettingsImplementation).PropertyChanged += 
            new PropertyChangedEventHandler(_GridAnimationSettingsImplementation_PropertyChanged);
        }
    }

/// <summary>
/// Holds the name of the phase property being written during a callback, and is null at other
/// times.
/// </summary>
internal string GridAnimationSettingsCurrentlyWritingPropertyName { get; set; }

    
	/// <summary>
	/// Unlike the handler in GridAnimationPhaseSettings, this one has no switch. After the guard
	/// check, a change made on the implementation side leaves these dependency properties as they
	/// are.
	/// </summary>
	private void _GridAnimationSettingsImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
        string propertyName = args.PropertyName;
        
        if (propertyName == this.GridAnimationSettingsCurrentlyWritingPropertyName){
            // Do not handle the PropertyChanged
            // event because the backing GeneratedCode
			// property is being written.
            return;
        }
    }

    /// <summary>
    /// Default null, so a phase read before it is set returns null, and the implementation's phase
    /// stays untouched until a value arrives. The new value must be non-null, because the callback
    /// reads its Implementation to hand over the wrapped object.
    /// </summary>
    public static readonly DependencyProperty CellDataLoadedMainPhaseProperty =
        DependencyProperty.Register( "CellDataLoadedMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridAnimationSettings GridAnimationSettingsInstance = (GridAnimationSettings)sender;
				
				GridAnimationSettingsInstance.GridAnimationSettingsCurrentlyWritingPropertyName = "CellDataLoadedMainPhase";			
				// Passes the phase wrapper's implementation object rather than the wrapper itself,
				// so the implementation side receives only implementation types.
				GridAnimationSettingsInstance._GridAnimationSettingsImplementation.CellDataLoadedMainPhase = castedValue.Implementation;
				GridAnimationSettingsInstance.GridAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    /// <summary>
    /// The getter casts the stored object back to the phase type. The setter only calls SetValue,
    /// so the hand-over to the implementation happens in the callback above.
    /// </summary>
    public GridAnimationPhaseSettings CellDataLoadedMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(CellDataLoadedMainPhaseProperty);
        }

        set
        {
            SetValue(CellDataLoadedMainPhaseProperty, value);
        }
    }



    /// <summary>
    /// Same pattern as CellDataLoadedMainPhase, but it writes to RowSelectionMainPhase on the
    /// implementation under the guard name RowSelectionMainPhase.
    /// </summary>
    public static readonly DependencyProperty RowSelectionMainPhaseProperty =
        DependencyProperty.Register( "RowSelectionMainPhase", typeof(GridAnimationPhaseSettings), typeof(GridAnimationSettings), new PropertyMetadata( null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) => {
			
				GridAnimationPhaseSettings castedValue = (GridAnimationPhaseSettings)e.NewValue;			
				GridAnimationSettings GridAnimationSettingsInstance = (GridAnimationSettings)sender;
				
				GridAnimationSettingsInstance.GridAnimationSettingsCurrentlyWritingPropertyName = "RowSelectionMainPhase";			
				// Assigning the same GridAnimationPhaseSettings here and to
				// CellDataLoadedMainPhase passes the same implementation object to both members.
				GridAnimationSettingsInstance._GridAnimationSettingsImplementation.RowSelectionMainPhase = castedValue.Implementation;
				GridAnimationSettingsInstance.GridAnimationSettingsCurrentlyWritingPropertyName = null;
			
            }    ));
    

    public GridAnimationPhaseSettings RowSelectionMainPhase
    {
        get
        {
            return (GridAnimationPhaseSettings)GetValue(RowSelectionMainPhaseProperty);
        }

        set
        {
            SetValue(RowSelectionMainPhaseProperty, value);
        }
    }



    
}

}
