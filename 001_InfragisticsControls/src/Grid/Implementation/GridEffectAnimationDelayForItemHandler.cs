using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> animation delay in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="startItem">The path of the item from which the effects will start.</param>
    /// <param name="numberOfItems">The number of items that will the animation be played on.</param>
    /// <param name="item">The item to calculate its animation delay.</param>
    /// <returns>The delay in milliseconds for the animation of the passed item as an int value.</returns>
    internal delegate int GridEffectAnimationDelayForItemHandler(CellPath startItem, int numberOfItems, CellPath item);
}
