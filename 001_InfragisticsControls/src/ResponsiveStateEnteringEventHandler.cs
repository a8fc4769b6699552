namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.ResponsiveStateEntering"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="eventArgs">>Information about the event.</param>
    public delegate void ResponsiveStateEnteringEventHandler(object sender, ResponsiveStateEnteringEventArgs eventArgs);
}
