/*
 * Turns ItemsSource into a list of suggested chart series. Refresh clears the provider cache, gets
 * a provider for ItemsSource through ExternalObject and pushes it onto a fresh run context. It
 * then runs every rule in collection order, drops series of unsupported types, resolves duplicates
 * by priority, and syncs the result into the observable DataSeries collection. Rules can call
 * RecurseRules to evaluate all rules against a nested source under a pushed path. A Refresh
 * follows a change to ItemsSource, SupportedSeriesTypes or Rules, and any change reported through
 * a DataSeriesAdapterUpdateNotifier on a cached provider.
 */
#pragma warning disable CS1591

using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;

using Infragistics.Controls.Charts.DataAdapters.Rules;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Controls.DataSource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Represents a data series adapter that constructs data series types from the supplied <see cref="ItemsSource"/>
    /// </summary>
    /// <remarks>
    /// The behavior of the adapter is modifed by the set of rules held in the <see cref="Rules"/> collection.
    /// 
    /// There's no guarantee that the <see cref="DataSeries"/> will exactly match the type of data series the library
    /// actually needs.  The association between your data and the actual renderable data series in the provided API
    /// isn't always straightforward.  Because of this, it's suggested that if you build user interface elements that
    /// display the results in the <see cref="DataSeries"/> collection, the user should be able to flip the 
    /// desired results on a per-series basis. 
    /// 
    /// For example, a property that typically suggests a line series actually might be very well represented on a 
    /// bar chart.  If this occurred, it would be good to give the the user the ability to choose the desired output for
    /// which one of the <see cref="DataSeriesType"/> options would appear in the chart.
    /// </remarks> 
    [System.Runtime.CompilerServices.Widget, System.Runtime.CompilerServices.JSClientName("DataSeriesAdapterImplementation")]
    internal class DataSeriesAdapter : INotifyPropertyChanged
    {
        #region Members
        IEnumerable _itemsSource;
        internal const string ItemsSourcePropertyName = "ItemsSource";

        /// <summary>
        /// When null, RemoveUnsupported keeps every suggested series.
        /// </summary>
        DataSeriesType[] _supportedSeriesTypes;
        internal const string SupportedSeriesTypesPropertyName = "SupportedSeriesTypes";
        #endregion Members

        #region Constructor
        /// <summary>
        /// Creates a new instance of the data series adapter object.
        /// </summary>
        public DataSeriesAdapter()
        {
            Rules = new DataSeriesAdapterRuleCollection();
            DataSeries = new DataSeriesCollection();

            // The defaults are added before the handler is attached, so building the adapter does
            // not trigger a Refresh.
            PopulateDefaultRules(Rules);

            Rules.CollectionChanged += Rules_CollectionChanged;
        }

        private void PopulateDefaultRules(DataSeriesAdapterRuleCollection rules)
        {
            // Rules run in collection order, so by default category suggestions come before
            // scatter ones in the output.
            rules.Add(new Rules.SimpleCategorySeriesRule());
            rules.Add(new Rules.SimpleScatterSeriesRule());
            rules.Add(new Rules.SubCollectionsRule());
        }

        void Rules_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, move or replace in Rules reruns the whole pass.
            Refresh();
        }
        #endregion Constructor

        #region External Object

        /// <summary>
        /// Supplies providers in GetProvider, so it must be set before any Refresh runs.
        /// </summary>
        internal IExternalDataSeriesAdapter ExternalObject { get; set; }

        #endregion

        #region Implementation
        /// <summary>
        /// Property changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Source of chart data for the chart.
        /// </summary>
        /// <remarks>
        /// ItemsSource will accept any object that implements IEnumerable, or INotifyCollectionChanged.
        /// <br /><br />INotifyCollectionChanged objects must return IEnumerable objects from their 
        /// GetEnumerator method or no data will be plotted.  
        /// <br /><br />For the best performance use IList or INotifyCollectionChanged.
        /// </remarks>
        [System.Runtime.CompilerServices.JAVASuppressWidgetMember]
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                // The check uses reference inequality, so assigning the same collection again does
                // nothing; content changes arrive through provider notifiers instead.
                var old = _itemsSource;
                _itemsSource = value;
                if (old != _itemsSource)
                    OnPropertyUpdated(ItemsSourcePropertyName, old, _itemsSource);
            }
        }

        public DataSeriesType[] SupportedSeriesTypes
        {
            get
            {
                return _supportedSeriesTypes;
            }
            set
            {
                // Assigning a new array refreshes even if it has the same contents, while editing
                // the current array's elements does not.
                var old = _supportedSeriesTypes;
                _supportedSeriesTypes = value;
                if (old != _supportedSeriesTypes)
                    OnPropertyUpdated(SupportedSeriesTypesPropertyName, old, _supportedSeriesTypes);
            }
        }

        /// <summary>
        /// The list of rules which affect the adapter's behavior
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember()]
        public DataSeriesAdapterRuleCollection Rules { get; private set; }

        /// <summary>
        /// The generated list of <see cref="DataSeries"/>.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember()]
        public DataSeriesCollection DataSeries { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Called when a property on the chart has changed.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        protected void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
        {
            // The override runs first, so Refresh has finished before PropertyChanged handlers
            // run.
            PropertyUpdatedOverride(propertyName, oldValue, newValue);

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }

        /// <summary>
        /// Called when a property on the chart has changed.  If overridden in a deriving class,
        /// ensure the base class method is also called.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            // Only these two names refresh; any other name is ignored here.
            if(propertyName == ItemsSourcePropertyName)
            {
                Refresh();
            }
            else if (propertyName == SupportedSeriesTypesPropertyName)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Instructs the DataSeriesAdapter to check for new data.
        /// </summary>
        public void Refresh()
        {
            // clear provider cache before run
            ClearCachedProviders();

            // A fresh context per run holds only this run's suggestions; earlier results survive
            // only in DataSeries.
            DataSeriesAdapterRunContext context = new DataSeriesAdapterRunContext(this);

            // The cache was just cleared, so this always asks ExternalObject for a new provider.
            var dataSource = GetProvider(this.ItemsSource);
            // The root provider listens, so a change to ItemsSource's items refreshes the series.
            CacheProvider(dataSource, null, true);

            context.PushDataSource(dataSource);

            RunRules(context);

            UpdateDataSeries(context);
        }

        /// <summary>
        /// Populates DataSeries collection based on data returned from *RunRules*
        /// </summary>
        /// <param name="context">The run context for the data series adapter</param>
        private void UpdateDataSeries(DataSeriesAdapterRunContext context)
        {
            // Unsupported series go first, so duplicate resolution only compares series that can
            // survive, and an unsupported series with a higher priority cannot remove a supported
            // one.
            RemoveUnsupported(context);
            RemoveDuplicates(context);
            SyncDataSeries(context);
        }

        private void RemoveUnsupported(DataSeriesAdapterRunContext context)
        {
            bool doIt = true;
            // A handler returning false skips the built-in filtering; with several subscribers,
            // the last handler's return value decides.
            if (this.RemovingUnsupported != null)
            {
                doIt = this.RemovingUnsupported(this, new DataSeriesAdapterRunEventArgs() { RunContext = context });
            }

            if (doIt)
            {
                // Null keeps everything, while an empty array removes every series.
                if (SupportedSeriesTypes == null)
                    return;

                HashSet<DataSeriesType> supported = new HashSet<DataSeriesType>();
                for (int i = 0; i < SupportedSeriesTypes.Length; i++)
                {
                    supported.Add(SupportedSeriesTypes[i]);
                }

                // Iterating backwards keeps unvisited indices stable as series are removed.
                for (int i = context.GetDataSeriesCount() - 1; i >= 0; i--)
                {
                    var series = context.GetDataSeriesAt(i);
                    if (!supported.Contains(series.SuggestedSeries))
                    {
                        context.RemoveDataSeries(series);
                    }
                }

            }
        }


        private void SyncDataSeries(DataSeriesAdapterRunContext context)
        {
            // head of the collection is left unchanged,
            // until we hit a difference - then replace the rest of the collection with
            // new items

            int n = 0;
            // Example: DataSeries [A,B,C] and new results [A,X,C]. A matches. B differs and is
            // removed, giving [A,C]. Then C differs from X and is removed, giving [A]. The loop
            // bound is now 1, so X and C are appended to give [A,X,C]. The shared head keeps its
            // items and never raises change events.
            for (; n < Math.Min(this.DataSeries.Count, context.GetDataSeriesCount()); n++)
            {
                if (!this.DataSeries[n].Equals(context.GetDataSeriesAt(n)))
                {
                    this.DataSeries.RemoveAt(n);
                    n--; // will evaluate this element again as we've just removed it
                }
            }

            for (; n < context.GetDataSeriesCount(); n++)
            {
                this.DataSeries.Add(context.GetDataSeriesAt(n));
            }

            // Runs only when the new list is shorter than the existing one; it removes the extra
            // tail items.
            while (this.DataSeries.Count > context.GetDataSeriesCount())
            {
                this.DataSeries.RemoveAt(this.DataSeries.Count - 1);
            }
        }

        /// <summary>
        /// Called before all unsupported results are removed.
        /// </summary>
        public event DataSeriesAdapterRunEventHandler RemovingUnsupported;

        /// <summary>
        /// Called before each Data Series duplicate is handled.
        /// </summary>
        /// <remarks>Inspect the event </remarks>
        public event DataSeriesAdapterRemovingDuplicatesEventHandler RemovingDuplicates;



        private void RemoveDuplicates(DataSeriesAdapterRunContext context)
        {
            // need to find a way to remove duplicate values that point to the same place.
            var dict = new Dictionary<string, List<DataSeries>>();

            for (int i = 0; i < context.GetDataSeriesCount(); i++)
            {
                // determine all hints, and put each one into dict with path, if it's unique.
                var series = context.GetDataSeriesAt(i);
                var hints = series.GetAllPathHints();
                for (int j = 0; j < hints.Count; j++)
                {
                    // Label and date hints are skipped because many series share one axis; only
                    // value paths mark two series as duplicates.
                    if (hints[j].Intent != DataSeriesMemberIntentType.AxisLabelValue && hints[j].Intent != DataSeriesMemberIntentType.AxisDateValue)
                    {
                        // The DataPath prefix keeps equal property names from different nested
                        // sources apart: DataPath "Orders" with path "Total" gives key
                        // "Orders.Total", and the root's empty DataPath gives just "Total".
                        var fullPath = (!string.IsNullOrEmpty(series.DataPath) ? series.DataPath + "." : "") + hints[j].Path;
                        if (!dict.ContainsKey(fullPath))
                        {
                            dict[fullPath] = new List<DataSeries>();
                        }

                        dict[fullPath].Add(series);
                    }
                }
            }

            foreach (var key in dict.Keys)
            {
                if (dict[key].Count > 1)
                {
                    // Copied to an array so handlers get a fixed snapshot of the competing series.
                    var m = new DataSeries[dict[key].Count];
                    for (int i = 0; i < dict[key].Count; i++)
                    {
                        m[i] = dict[key][i];
                    }

                    bool doIt = true;

                    if (this.RemovingDuplicates != null)
                    {
                        // A false return leaves every series under this key in place.
                        doIt = this.RemovingDuplicates(this, new DataSeriesAdapterRemovingDuplicatesEventArgs() { DuplicatePath = key, RunContext = context, MatchingSeries = m });
                    }

                    if (doIt)
                    {
                        // keep data series with highest priority
                        int hiPriority = -1;
                        DataSeries hiPrioritySeries = null;
                        for (int i = 0; i < dict[key].Count; i++)
                        {
                            var ds = dict[key][i];
                            // The strict comparison means that among equal priorities the first
                            // series in context order wins.
                            if (ds.Priority > hiPriority)
                            {
                                hiPriority = ds.Priority;
                                hiPrioritySeries = ds;
                            }
                        }

                        for (int i = 0; i < dict[key].Count; i++)
                        {
                            var ds = dict[key][i];
                            if (ds != hiPrioritySeries)
                            {
                                // A series can lose under one key even if it won under another
                                // key.
                                context.RemoveDataSeries(ds);
                            }
                        }
                    }
                }
            }
        }

        private void RunRules(DataSeriesAdapterRunContext context)
        {
            // Rules run in collection order, and RecurseRules calls back into this method for
            // nested sources.
            for (int i = 0; i < Rules.Count; i++)
            {
                RunRule(context, Rules[i]);
            }
        }

        private void RunRule(DataSeriesAdapterRunContext context, IDataSeriesAdapterRule rule)
        {
            rule.Evaluate(context);
        }

        #endregion   Methods 

        #region Caching/Tracking Providers
        /// <summary>
        /// Keyed by the raw items source object and cleared at the start of every Refresh.
        /// </summary>
        Dictionary<object, IDataSourceLocalDataProvider> _cachedProviders = new Dictionary<object, IDataSourceLocalDataProvider>();

        IDataSourceLocalDataProvider GetProvider(object dataSource)
        {
            // A null source is never looked up, because a dictionary cannot hold a null key, so it
            // always goes to ExternalObject.
            if (dataSource != null && _cachedProviders.ContainsKey(dataSource))
            {
                return _cachedProviders[dataSource];
            }
            else
            {
                return this.ExternalObject.GetDataProvider(dataSource);
            }
        }

        /// <summary>
        /// Runs every rule against subDataSource with subPath pushed, then pops both so the calling
        /// rule sees its own context again. The parent provider gets a notifier, so changes
        /// reported through it cause a full Refresh.
        /// </summary>
        internal void RecurseRules(DataSeriesAdapterRunContext context, object subDataSource, string subPath, bool listenForSubPathChanges)
        {
            var dataSource = GetProvider(subDataSource);
            CacheProvider(dataSource, context.GetCurrentDataSource(), listenForSubPathChanges);

            context.PushDataSource(dataSource);
            context.PushPath(subPath);

            RunRules(context);

            context.PopPath();
            context.PopDataSource();
        }

        void CacheProvider(IDataSourceLocalDataProvider provider, IDataSourceLocalDataProvider parentProvider, bool listenOnSub)
        {
            if (provider.ItemsSource != null)
            {
                // A source reached twice in one run (the same sub-collection held twice) comes
                // from the cache and is stored again.
                _cachedProviders[provider.ItemsSource] = provider;
            }

            if (parentProvider != null)
            {
                var notifier = new DataSeriesAdapterUpdateNotifier(this, provider);

                // Replaces any notifier the parent already had, so only the most recent nested
                // provider is tied to it.
                parentProvider.UpdateNotifier = notifier;
            }

            if (listenOnSub)
            {
                var notifier = new DataSeriesAdapterUpdateNotifier(this, provider);
                // The child provider reports its own changes only when the caller asked to listen
                // on the sub-path.
                provider.UpdateNotifier = notifier;
            }
        }


        void ClearCachedProviders()
        {
            // Detaching notifiers stops providers from an earlier run from calling Refresh after
            // they are replaced, and unsubscribes them from their items' changes.
            foreach (var p in _cachedProviders.Keys)
            {
                _cachedProviders[p].UpdateNotifier = null;
            }
            _cachedProviders.Clear();
        }

        /// <summary>
        /// All four handlers ignore the provider and the change details and rerun the full pass.
        /// </summary>
        internal void OnProviderCleared(IDataSourceLocalDataProvider _provider)
        {
            Refresh();
        }

        internal void OnProviderItemInserted(IDataSourceLocalDataProvider _provider, int index, object newItem)
        {
            Refresh();
        }

        internal void OnProviderItemRemoved(IDataSourceLocalDataProvider _provider, int index, object oldItem)
        {
            Refresh();
        }

        internal void OnProviderItemSet(IDataSourceLocalDataProvider _provider, int index, object oldItem, object newItem)
        {
            Refresh();
        }
        #endregion
    }

    /// <summary>
    /// Each Notify call forwards to the adapter's matching handler, passing the provider it was
    /// built for.
    /// </summary>
    internal class DataSeriesAdapterUpdateNotifier : IDataSourceDataProviderUpdateNotifier, ISupportsDataChangeNotifications
    {
        DataSeriesAdapter _adapter;
        IDataSourceLocalDataProvider _provider;

        public DataSeriesAdapterUpdateNotifier(DataSeriesAdapter adapter, IDataSourceLocalDataProvider provider)
        {
            _adapter = adapter;
            _provider = provider;
        }

        public void NotifyClearItems()
        {
            _adapter.OnProviderCleared(_provider);
        }

        public void NotifyInsertItem(int index, object newItem)
        {
            _adapter.OnProviderItemInserted(_provider, index, newItem);
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            _adapter.OnProviderItemRemoved(_provider, index, oldItem);
        }

        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            _adapter.OnProviderItemSet(_provider, index, oldItem, newItem);
        }
    }

    public class DataSeriesAdapterRunEventArgs
    {
        /// <summary>
        /// Lets RemovingUnsupported handlers inspect the current run's series before filtering.
        /// </summary>
        public DataSeriesAdapterRunContext RunContext { get; internal set; }
    }

    public class DataSeriesAdapterRemovingDuplicatesEventArgs
    {
        public DataSeriesAdapterRunContext RunContext { get; internal set; }
        public string DataSourcePath { get; internal set; }
        public string DuplicatePath { get; internal set; }
        /// <summary>
        /// Every series that shares DuplicatePath, in the order the rules added them.
        /// </summary>
        public DataSeries[] MatchingSeries { get; internal set; }
    }

    /// <summary>
    /// Being observable lets bound UI track the inserts and removals made by SyncDataSeries.
    /// </summary>
    internal class DataSeriesCollection : System.Collections.ObjectModel.ObservableCollection<DataSeries>
    {
    }

    /// <summary>
    /// Its CollectionChanged event is what makes rule edits refresh the adapter.
    /// </summary>
    internal class DataSeriesAdapterRuleCollection : System.Collections.ObjectModel.ObservableCollection<IDataSeriesAdapterRule>
    {
    }

}
