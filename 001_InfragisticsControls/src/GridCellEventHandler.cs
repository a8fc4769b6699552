using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the method that will handle events raised by a cell of the grid.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">A <see cref="GridCellEventArgs"/> that describes the event.</param>
    public delegate void GridCellEventHandler(object sender, GridCellEventArgs args);
}
