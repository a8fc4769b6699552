using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> animation duration in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="startItem">The path of the item from which the effects will start.</param>
    /// <param name="numberOfItems">The number of items that will the animation be played on.</param>
    /// <param name="item">The item to calculate its animation duration.</param>
    /// <returns>The duration in milliseconds for the animation of the passed item as an int value.</returns>
    internal delegate int GridEffectAnimationDurationForItemHandler(CellPath startItem, int numberOfItems, CellPath item);
}
