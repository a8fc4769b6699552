using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle the event raised when the grid's selected keys have changed.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">A <see cref="GridSelectedKeysChangedEventArgs"/> that describes the event.</param>
    public delegate void GridSelectedKeysChangedEventHandler(object sender, GridSelectedKeysChangedEventArgs args);
}
