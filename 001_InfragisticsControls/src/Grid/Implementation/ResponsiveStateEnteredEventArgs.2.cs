using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Handles the event triggered when an already present responsive state is being entered.
    /// </summary>
    /// <param name="sender">
    /// The object that raises the event.
    /// </param>
    /// <param name="eventArgs">
    /// A <see cref="ResponsiveStateEnteredEventArgs"/> that contains the event data.
    /// </param>
    internal delegate void ResponsiveStateEnteredEventHandler( object sender, ResponsiveStateEnteredEventArgs eventArgs );
}
