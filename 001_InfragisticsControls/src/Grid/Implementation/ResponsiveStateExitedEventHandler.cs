namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="ResponsiveState.StateExited"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="eventArgs">Information about the event.</param>
    internal delegate void ResponsiveStateExitedEventHandler(object sender, ResponsiveStateExitedEventArgs eventArgs);
}
