using Windows.UI.Xaml;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.DefinitionPropertyUpdated"/> event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="args">Information about the event.</param>
    internal delegate void DefinitionPropertyUpdatedEventHandler(object sender, DefinitionPropertyUpdatedEventArgs args);
}
