namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Specifies the type of a model when used for the visual presentation of an item.
    /// </summary>
    /// <remarks>
    /// A type of object is typically used when identifying if the visual representation 
    /// of a model is a column header, cell, or individual row.
    /// </remarks>
    internal enum ModelTypes
    {
        /// <summary>
        /// Indicates a column header.
        /// </summary>
        ColumnHeader,

        /// <summary>
        /// Indicates a cell.
        /// </summary>
        Cell,

        /// <summary>
        /// Indicates a section header.
        /// </summary>
        SectionHeader,

        /// <summary>
        /// Indicates a section footer.
        /// </summary>
        SectionFooter,

        /// <summary>
        /// Indicates a row separator.
        /// </summary>
        RowSeparator,
    }
}
