namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.XamGridSelectedItemsChanged"/> event of the <see cref="Infragistics.Controls.XamGrid"/>.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">A <see cref="Infragistics.Controls.GridSelectedItemsChangedEventArgs"/> that describes the event.</param>
    internal delegate void GridSelectedItemsChangedEventHandler(object sender, GridSelectedItemsChangedEventArgs args);
}
