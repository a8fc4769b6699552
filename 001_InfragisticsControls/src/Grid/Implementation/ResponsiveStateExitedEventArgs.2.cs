using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Handles the event triggered when a responsive state is removed.
    /// </summary>
    /// <param name="sender">
    /// The object that raises the event.
    /// </param>
    /// <param name="eventArgs">
    /// A <see cref="ResponsiveStateExitedEventArgs"/> that contains the event data.
    /// </param>
    internal delegate void ResponsiveStateExitedEventHandler( object sender, ResponsiveStateExitedEventArgs eventArgs );
}
