using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The sub intent of the <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager"/>'s effect.
    /// </summary>
    internal enum GridEffectSubIntent
    {
        /// <summary>
        /// Default sub intent.
        /// </summary>
        Default,
        /// <summary>
        /// Moving the element.
        /// </summary>
        Move,
        /// <summary>
        /// Showing the element.
        /// </summary>
        Show,
        /// <summary>
        /// Hiding the element.
        /// </summary>
        Hide,
        /// <summary>
        /// Exchanging the element with another element.
        /// </summary>
        Exchange,
        /// <summary>
        /// Changing the header of the element.
        /// </summary>
        HeaderPropertyChange,
    }
}
