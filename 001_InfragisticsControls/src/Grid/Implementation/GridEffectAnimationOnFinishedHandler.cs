using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> animation on finished in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="target">The element of the animation.</param>
    internal delegate void GridEffectAnimationOnFinishedHandler(object target);

}
