/*
 * Forwards data source change notifications to a grid. Each IDataSourceUpdateNotifier call, plus
 * RangeActualized, goes unchanged to the matching handler on the grid given at construction, so
 * the data source needs only this notifier and not the grid itself.
 */
using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class DataSourceNotificationBridge : IDataSourceUpdateNotifier
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; every forwarded call goes to it.
        /// </summary>
        private Infragistics.Controls.Grid.Implementation.Grid _owner;
        public DataSourceNotificationBridge(Infragistics.Controls.Grid.Implementation.Grid grid)
        {
            _owner = grid;
        }
        public void RangeActualized(int startIndex, int endIndex)
        {
            _owner.OnDataSourceRangeActualized(startIndex, endIndex);
        }

        #region IDataSourceUpdateNotifier Members

        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            _owner.OnSetItem(index, oldItem, newItem);
        }

        public void NotifyClearItems()
        {
            _owner.OnClearItems();
        }

        public void NotifyInsertItem(int index, object newItem)
        {
            _owner.OnInsertItem(index, newItem);
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            _owner.OnRemoveItem(index, oldItem);
        }

        #endregion
    }
}
