using System.Runtime.CompilerServices;
using Windows.Foundation;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the main intent of the <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager"/>'s effect.
    /// </summary>
    internal enum GridEffectMainIntent
    {
        /// <summary>
        /// Default main intent.
        /// </summary>
        Default,
        /// <summary>
        /// Changes the position of the element.
        /// </summary>
        Position,
        /// <summary>
        /// Changes the opacity of the element.
        /// </summary>
        Opacity,
        /// <summary>
        /// Changes the virtualization of the grid.
        /// </summary>
        Virtualization,
        /// <summary>
        /// Changes the dimensions of the element.
        /// </summary>
        Dimensions,
        /// <summary>
        /// Changes the selection of the element.
        /// </summary>
        Selection,
        /// <summary>
        /// Changes the data source of the grid.
        /// </summary>
        DataChange,
        /// <summary>
        /// Changes the column's properties of the grid.
        /// </summary>
        ColumnPropertyChange,
    }
}
