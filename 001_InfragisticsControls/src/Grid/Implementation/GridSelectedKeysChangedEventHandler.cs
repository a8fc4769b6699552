using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Handles the event triggered when the selected keys change column.
    /// </summary>
    /// <param name="sender">
    /// The column that raises the event.
    /// </param>
    /// <param name="args">
    /// A <see cref="GridSelectedKeysChangedEventArgs"/> that 
    /// contains the event data.
    /// </param>
    internal delegate void GridSelectedKeysChangedEventHandler( object sender, GridSelectedKeysChangedEventArgs args );
}
