namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The platform element that shows a cell; on UWP a UIElement that the cell layout panel hosts.
    /// </summary>
    internal interface INativeCell
    {
    }
}
