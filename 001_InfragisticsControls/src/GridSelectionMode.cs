using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the possible enumeration options for the <see cref="XamGrid.RowSelectionMode"/>.
    /// </summary>
    public enum GridSelectionMode
    {
        /// <summary>
        /// Specifies that the user cannot select any rows.
        /// </summary>
        None,
        /// <summary>
        /// Specifies that the user can select only a single row at a time.
        /// </summary>
        SingleRow,
        /// <summary>
        /// Specifies that the user can select multiple rows.
        /// </summary>
        MultipleRow
    }
}
