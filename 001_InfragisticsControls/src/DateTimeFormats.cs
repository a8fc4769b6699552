using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the possible enumeration options for the <see cref="UnboundField.DateTimeFormat"/>.
    /// </summary>
    public enum DateTimeFormats
    {
        /// <summary>
        /// Specifies the pattern of the CurrentCulture.DateTimeFormat.ShortDateFormat.
        /// </summary>
        DateShort,
        /// <summary>
        /// Specifies the pattern of the CurrentCulture.DateTimeFormat.LongDateFormat.
        /// </summary>
        DateLong,
        /// <summary>
        /// Specifies the pattern of CurrentCulture.DateTimeFormat.ShortTimeFormat.
        /// </summary>
        TimeShort,
        /// <summary>
        /// Specifies the pattern of CurrentCulture.DateTimeFormat.LongTimeFormat.
        /// </summary>
        TimeLong,
        /// <summary>
        /// Specifies the concatenated patterns of CurrentCulture.DateTimeFormat.ShortDateFormat
        /// and CurrentCulture.DateTimeFormat.ShortTimeFormat.
        /// </summary>
        DateTimeShort,
        /// <summary>
        ///  Specifies the concatenated patterns of CurrentCulture.DateTimeFormat.ShortDateFormat
        /// and CurrentCulture.DateTimeFormat.LongTimeFormat.
        /// </summary>
        DateTimeLong,
    }
}
