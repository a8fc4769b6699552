using System.Runtime.CompilerServices;
namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the width of a grid column.
    /// </summary>
    [Widget]
    class ColumnWidth
    {
        internal object ExternalObject { get; set; }

        /// <summary>
        /// Gets/sets whether the width of the column should be star sized.
        /// If this is false, then Width specifies the widh in pixels.
        /// </summary>
        public bool IsStarSized { get; set; }

        /// <summary>
        /// Gets/sets the width of the column. If Star = true, then this
        /// is a star value, otherwise it is a pixel value.
        /// </summary>
        [JAVASuppressWidgetMember]
        public int Value { get; set; }

        [JAVASuppressWidgetMember]
        public int MinimumWidth { get; set; }

        /// <summary>
        /// Gets/sets a default column width.
        /// </summary>
        [JAVASuppressWidgetMember]
        public static ColumnWidth Default
        {
            get
            {
                ColumnWidth defaultWidth = new ColumnWidth();
                defaultWidth.IsStarSized = true;
                defaultWidth.Value = 1;
                defaultWidth.MinimumWidth = 0;
                return defaultWidth;
            }
        }
    }
}
