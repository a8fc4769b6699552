using System.Runtime.CompilerServices;
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle events raised by a <see cref="Infragistics.Controls.Grid.Cell"/> of the <see cref="Infragistics.Controls.XamGrid"/>.
    /// </summary> 
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">A <see cref="Infragistics.Controls.GridCellEventArgs"/> that describes the event.</param>
    internal delegate void GridCellEventHandler(object sender, GridCellEventArgs args);
}
