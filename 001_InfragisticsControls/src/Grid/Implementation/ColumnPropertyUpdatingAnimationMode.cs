using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the mode of Infragistics.Controls.Grid.Virtualization.VirtualizationManager.ColumnPropertyUpdatingAnimationMode.
    /// </summary>
    [DontHide]
    internal enum ColumnPropertyUpdatingAnimationMode
    {
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should automatically choose the desired animation mode.
        /// </summary>
        Auto,
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should not perform property update animations when in Auto mode.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should perform only property update animations with types that are directly implementing System.Windows.DependencyObject when in Auto mode, the rest of the property updates will be executed without an animation.
        /// </summary>
        Interpolate,
        /// <summary>
        /// Specifies that the Infragistics.Controls.XamGrid should perform all kinds of property update animations when in Auto mode.
        /// </summary>
        InterpolateDeep,
    }
}
