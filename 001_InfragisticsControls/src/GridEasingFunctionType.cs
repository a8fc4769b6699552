using System.Linq;
using System.Runtime.CompilerServices;
namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the currently supported easing functions.
    /// </summary>
    public enum GridEasingFunctionType
    {
        /// <summary>
        /// Specifies that the easing function should interpolate linearly by using the formula: current = from + (to - from) * progress.
        /// </summary>
        Linear,
        /// <summary>
        /// Specifies that the easing function should interpolate in a cubic back and forth function.
        /// </summary>
        CubicInOut,
        /// <summary>
        /// Specifies that the easing function should interpolate in an exponential back and forth function.
        /// </summary>
        ExponentialInOut,
        /// <summary>
        /// Specifies that the easing function should interpolate in a circular back and forth function.
        /// </summary>
        CircleInOut,
    }
}
