using System.Collections.Generic;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Event args for items selected.
    /// </summary>
    public class GridSelectedItemsChangedEventArgs
    {
        private Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs _inner;

        internal GridSelectedItemsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs inner)
        {
            _inner = inner;
        }

        /// <summary>
        /// Gets the items that were added to the selected items
        /// </summary>
        public IList<object> AddedItems => _inner.AddedItems;

        /// <summary>
        /// Gets the items that were removed from the selected items
        /// </summary>
        public IList<object> RemovedItems => _inner.RemovedItems;
    }
}
