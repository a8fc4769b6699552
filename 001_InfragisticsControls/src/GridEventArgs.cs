
using System;

using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Foundation.Metadata;

namespace Infragistics.Controls
{
    /// <summary>
    /// Provides data for the TemplateCellUpdating events.
    /// </summary>
	public class TemplateCellUpdatingEventArgs : EventArgs
	{
        /// <summary>
        /// Gets or sets the TemplateCellInfo where the template cell updating is being requested.
        /// </summary>
        public TemplateCellInfo CellInfo { get; set; }

        /// <summary>
        /// Gets or sets the ContentControl that contains the cell's content.
        /// </summary>
        public ContentControl Content { get; set; }
	}

    /// <summary>
    /// Provides data for the TemplateHeaderCellUpdating events.
    /// </summary>
	public class TemplateHeaderCellUpdatingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the TemplateHeaderCellInfo where the template cell updating is being requested.
        /// </summary>
        public TemplateHeaderCellInfo CellInfo { get; set; }

        /// <summary>
        /// Gets or sets the ContentControl that contains the cell's content.
        /// </summary>
        public ContentControl Content { get; set; }
	}

    /// <summary>
    /// Provides data for the CellStyleRequested event.
    /// </summary>
	public class CellStyleRequestedEventArgs : EventArgs
	{
        /// <summary>
        /// Gets or sets the style key for the cell whose style is being requested. If the developer sets this value to a string value that
        /// is a StyleName for a style in a ResourceDictionary then that style will be applied to the cell.
        /// </summary>
        public string StyleKey { get; set; }
        /// <summary>
        /// Gets or sets value that indicates a value for which the StyleName should be determined.
        /// </summary>
		public object ResolvedValue { get; set; }
        /// <summary>
        /// Gets or sets a value that indicates the index of the row for which the CellStyleRequested event is being raised.
        /// </summary>
		public int RowNumber { get; set; }
	}
}
