using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="GridAnimationManager.AnimationCanceled"/> event.
    /// </summary>
    /// <param name="sender">Represents the <see cref="GridAnimationManager"/> that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    internal delegate void GridAnimationManagerAnimationCanceledEventHandler(object sender, GridAnimationManagerAnimationCanceledEventArgs args);
}
