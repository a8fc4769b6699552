using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> animation on tick in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="progress">The progress of the animation from 0.0 to 1.0.</param>
    /// <param name="fromValue">The start value of the animation.</param>
    /// <param name="toValue">The finish value of the animation.</param>
    /// <param name="target">The element of the animation.</param>
    /// <param name="model">The <see cref="VisualModel"/> to interact with the <see cref="XamGrid"/>.</param>
    internal delegate void GridEffectTickHandler(double progress, object fromValue, object toValue, object target, VisualModel model);
}
