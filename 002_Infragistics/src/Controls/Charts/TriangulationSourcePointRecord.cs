/*
 * One point of a triangulation source: its position and the value measured there.
 */
using System.Runtime.CompilerServices;
using Windows.Foundation;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents a triangulation source point: a position and its value.
    /// </summary>
    [DontObfuscate]
    public class TriangulationSourcePointRecord
    {
        /// <summary>
        /// Gets or sets the position of the point.
        /// </summary>
        public Point Point { get; set; }

        /// <summary>
        /// Gets or sets the value at the point.
        /// </summary>
        public float Value { get; set; }
    }
}
