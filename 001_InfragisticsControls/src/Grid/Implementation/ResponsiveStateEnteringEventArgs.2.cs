using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Handles the event triggered when a responsive state is about to be entered.
    /// </summary>
    /// <param name="sender">
    /// The object that raises the event.
    /// </param>
    /// <param name="eventArgs">
    /// A <see cref="ResponsiveStateEnteringEventArgs"/> that contains the event data.
    /// </param>
    internal delegate void ResponsiveStateEnteringEventHandler( object sender, ResponsiveStateEnteringEventArgs eventArgs );
}
