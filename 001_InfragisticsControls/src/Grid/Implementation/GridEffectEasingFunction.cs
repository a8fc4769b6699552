using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will replace the <see cref="GridEffect"/> easing function in Infragistics.Controls.XamGrid.
    /// </summary>
    /// <param name="progress">The progress of the animation from 0.0 to 1.0.</param>
    /// <returns>The animation progress after the alteration of the easing function as a double value.</returns>
    internal delegate double GridEffectEasingFunction(double progress);
}
