using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.AnimationCompleted"/> event.
    /// </summary>
    /// <param name="sender">Represents the Infragistics.Controls.XamGrid that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    internal delegate void GridAnimationManagerAnimationCompletedEventHandler(object sender, GridAnimationManagerAnimationCompletedEventArgs args);
}
