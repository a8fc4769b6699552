namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.ResponsiveStateEntered"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="eventArgs">>Information about the event.</param>
    public delegate void ResponsiveStateEnteredEventHandler(object sender, ResponsiveStateEnteredEventArgs eventArgs);
}
