using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.Grid.Virtualization.VirtualizationManager.AnimationCreated"/> event.
    /// </summary>
    /// <param name="sender">Represents the Infragistics.Controls.XamGrid that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    internal delegate void GridAnimationManagerAnimationCreatedEventHandler(object sender, GridAnimationManagerAnimationCreatedEventArgs args);
}
