namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the method that will handle the <see cref="Infragistics.Controls.XamGrid.CellPropertyUpdating"/> event.
    /// </summary>
    /// <param name="column">The <see cref="Infragistics.Controls.Grid.Column"/> instance.</param>
    /// <param name="propertyName">The name of the property. This should match the property name on the <see cref="Infragistics.Controls.Grid.Column"/>.</param>
    /// <param name="propertyAnimationType">The <see cref="Infragistics.Controls.Grid.Column"/>.</param>
    /// <param name="oldValue">The property's old value.</param>
    /// <param name="newValue">The property's new value.</param>
    internal delegate void ColumnCellsPropertyUpdatingHandler(Column column, string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue);
}
