namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// Receives the changes of an indexed list: an item set, inserted or removed at an index, or
    /// all items cleared.
    /// </summary>
    public interface ISupportsDataChangeNotifications
    {
        void NotifySetItem(int index, object oldItem, object newItem);
        void NotifyClearItems();
        void NotifyInsertItem(int index, object newItem);
        void NotifyRemoveItem(int index, object oldItem);
    }

    /// <summary>
    /// A data source's listener: its item changes, and the range of rows that became available.
    /// </summary>
    public interface IDataSourceUpdateNotifier : ISupportsDataChangeNotifications
    {
        void RangeActualized(int startIndex, int endIndex);
    }

    /// <summary>
    /// A data provider's listener for the changes of the items it reads.
    /// </summary>
    public interface IDataSourceDataProviderUpdateNotifier : ISupportsDataChangeNotifications
    {
    }
}
