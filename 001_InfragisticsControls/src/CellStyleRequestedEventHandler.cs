namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.CellStyleRequested"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    public delegate void CellStyleRequestedEventHandler(object sender, CellStyleRequestedEventArgs args);
}
