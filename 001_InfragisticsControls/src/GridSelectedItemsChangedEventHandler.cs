using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the event raised when the grid's selected items have changed.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">A <see cref="GridSelectedItemsChangedEventArgs"/> that describes the event.</param>
    public delegate void GridSelectedItemsChangedEventHandler(object sender, GridSelectedItemsChangedEventArgs args);
}
