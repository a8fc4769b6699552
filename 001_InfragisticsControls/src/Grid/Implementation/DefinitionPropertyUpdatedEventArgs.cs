/*
 * Event data for a definition property change, carrying the property name, its animation type and
 * the old and new values.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    using System;

    internal class DefinitionPropertyUpdatedEventArgs : EventArgs
    {
        public string PropertyName { get; set; }
        public CellPropertyAnimationType AnimationType { get; set; }
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }
}
