using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
    /// <summary>
    /// Provides information about the GridSelectedItemsChanged event.
    /// </summary>
    [DontHide]
    public class GridSelectedItemsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the CurrentSelectedRowItems.
        /// </summary>
        public System.Collections.IList CurrentSelectedRowItems
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the CurrentSelectedCellItems.
        /// </summary>
        public System.Collections.IList CurrentSelectedCellItems
        {
            get;
            private set;
        }
    }
}
