using System;

namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// Runs work for a data source on its own context, here after a delay in milliseconds.
    /// </summary>
    public interface IDataSourceExecutionContext
    {
        void ExecuteDelayed(Action action, int delayMilliseconds);
    }

    public enum DataSourcePageRequestPriority
    {
        High,
        Low
    }

    /// <summary>
    /// Reports a loaded page: its items, the source's full count and the actual page size.
    /// </summary>
    public delegate void DataSourcePageLoadedCallback(object page, int currentFullCount, int actualPageSize);
}
