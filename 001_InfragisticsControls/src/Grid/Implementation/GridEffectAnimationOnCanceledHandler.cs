using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> animation on canceled in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="target">The element of the animation.</param>
    /// <param name="canceledBy">The <see cref="GridEffect"/> that cancels the animation.</param>
    internal delegate void GridEffectAnimationOnCanceledHandler(object target, GridEffect canceledBy);
}
