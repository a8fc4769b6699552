using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> computing value in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="target">The element of the animation.</param>
    /// <param name="model">The <see cref="VisualModel"/> to interact with the <see cref="XamGrid"/>.</param>
    /// <returns>The <see cref="GridEffect"/> computing value as an object.</returns>
    internal delegate object GridEffectCurrentValueHandler(object target, VisualModel model);
}
