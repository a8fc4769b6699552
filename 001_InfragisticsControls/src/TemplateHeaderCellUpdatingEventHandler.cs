namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.TemplateHeaderCellUpdating"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    public delegate void TemplateHeaderCellUpdatingEventHandler(object sender, TemplateHeaderCellUpdatingEventArgs args);
}
