/*
 * Exercises LocalDataSource and the parts beneath it: schema inference from an item type, item and
 * primary key lookup, sorting and filtering through collections synced to the source's own, and
 * change notices passed to an IDataSourceUpdateNotifier. It also checks how filter expression
 * trees evaluate and how they are written as OData text, how RearrangedListView follows a
 * provider's changes, and how the asynchronous page worker orders and runs page requests. Person
 * supplies one property for each schema type the tests read. Names renders the source's visible
 * order with "-" for a null name, and Recorder logs each notice as text so a test can compare the
 * exact sequence.
 */
using System.Globalization;
using System.Collections.ObjectModel;
using GridODataTest;
using Infragistics.Controls.DataSource;
using Xunit;

public class DataSourceTests
{
    /// <summary>
    /// The properties map in declaration order to string, int, nullable double, DateTime, short,
    /// byte and object schema types; ToString returns Name, so Recorder logs show names.
    /// </summary>
    public class Person
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public double? Score { get; set; }
        public DateTime Born { get; set; }
        public short Small { get; set; }
        public byte Tiny { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Name; }
    }

    static Person P(string name, int age, double? score = null) { return new Person { Name = name, Age = age, Score = score }; }

    static List<Person> People()
    {
        // The null name and the two 30-year-olds exercise null handling and ties in the sorts and
        // filters below.
        return new List<Person> { P("Cy", 30, 1.5), P("Al", 40, 2), P(null, 30), P("Bo", 20, 9) };
    }

    static string Names(IDataSource ds)
    {
        var names = new List<string>();
        // Values are read by index through the source, so the string shows its sorted and filtered
        // order rather than the list's own order.
        for (int i = 0; i < ds.ActualCount; i++) names.Add((string)ds.GetItemPropertyAtIndex(i, "Name") ?? "-");
        return string.Join(",", names);
    }

    class Recorder : IDataSourceUpdateNotifier
    {
        public List<string> Log = new List<string>();
        public void NotifySetItem(int index, object oldItem, object newItem) { Log.Add("set " + index + " " + newItem); }
        public void NotifyClearItems() { Log.Add("clear"); }
        public void NotifyInsertItem(int index, object newItem) { Log.Add("insert " + index + " " + newItem); }
        public void NotifyRemoveItem(int index, object oldItem) { Log.Add("remove " + index + " " + oldItem); }
        /// <summary>
        /// RangeActualized writes nothing, so Log holds only item and clear notices.
        /// </summary>
        public void RangeActualized(int startIndex, int endIndex) { }
    }

    [Fact]
    public void LocalDataSourceReadsSchemaItemsAndKeys()
    {
        var people = People();
        var ds = new LocalDataSource { ItemsSource = people };

        // The nullable double Score still maps to DoubleValue.
        Assert.Equal(new[] { "Name", "Age", "Score", "Born", "Small", "Tiny", "Tag" }, ds.ActualSchema.PropertyNames);
        Assert.Equal(new[] {
            DataSourceSchemaPropertyType.StringValue, DataSourceSchemaPropertyType.IntValue, DataSourceSchemaPropertyType.DoubleValue,
            DataSourceSchemaPropertyType.DateTimeValue, DataSourceSchemaPropertyType.ShortValue, DataSourceSchemaPropertyType.ByteValue,
            DataSourceSchemaPropertyType.ObjectValue }, ds.ActualSchema.PropertyTypes);
        Assert.Equal(4, ds.ActualCount);
        Assert.Same(people[1], ds.GetItemAtIndex(1));
        Assert.Equal(40, ds.GetItemPropertyAtIndex(1, "Age"));
        // An unknown property name gives null rather than throwing.
        Assert.Null(ds.GetItemPropertyAtIndex(1, "Missing"));
        Assert.Equal(3, ds.IndexOfItem(people[3]));

        Assert.Null(ds.ActualPrimaryKey);
        // With no PrimaryKey set there is no actual key, so a key lookup gives -1.
        Assert.Equal(-1, ds.IndexOfKey(new object[] { "Bo" }));
        ds.PrimaryKey = new[] { "Name", "Age" };
        Assert.Equal(ds.PrimaryKey, ds.ActualPrimaryKey);
        // Key values are matched in key order, Name then Age: ("Bo", 20) finds index 3, and a
        // differing Age matches nothing.
        Assert.Equal(3, ds.IndexOfKey(new object[] { "Bo", 20 }));
        Assert.Equal(-1, ds.IndexOfKey(new object[] { "Bo", 21 }));
    }

    [Fact]
    public void SortDescriptionsAndFilterExpressionsRearrangeTheItems()
    {
        var ds = new LocalDataSource { ItemsSource = People() };
        // The grid links its own collections to the source's through SyncTarget.
        var sorts = new SortDescriptionCollection();
        var filters = new FilterExpressionCollection();
        sorts.Add(new SortDescription("Age", ListSortDirection.Descending));
        // The Age sort added before SyncTarget was set is carried over along with the Name sort
        // added after it.
        sorts.SyncTarget = ds.SortDescriptions;
        filters.SyncTarget = ds.FilterExpressions;
        sorts.Add(new SortDescription("Name"));
        // Age descending puts Al (40) first, the two 30s are ordered by Name with the null name
        // before Cy, and Bo (20) comes last.
        Assert.Equal("Al,-,Cy,Bo", Names(ds));

        // A null Name and an int Age against a double literal compare without throwing.
        filters.Add(new OperationFilterExpression("Name", FilterExpressionOperatorType.NotEqual, "Al"));
        filters.Add(new OperationFilterExpression("Age", FilterExpressionOperatorType.GreaterThan, 25.5));
        // NotEqual "Al" drops Al but keeps the null name, and Age over 25.5 drops Bo, leaving the
        // null name and Cy in the current sort order.
        Assert.Equal("-,Cy", Names(ds));
        filters.Add(new OperationFilterExpression("Nope", FilterExpressionOperatorType.Equal, null));
        // A filter on a property the items lack leaves both remaining items in place.
        Assert.Equal("-,Cy", Names(ds));

        filters.Clear();
        sorts.Clear();
        // Clearing both collections restores the list's own order.
        Assert.Equal("Cy,Al,-,Bo", Names(ds));

        // Mixed and non-comparable values sort without throwing: nulls first, numbers as numbers.
        var mixed = People();
        mixed[0].Tag = 2.5; mixed[1].Tag = 2; mixed[3].Tag = new Uri("http://b/");
        // Replacing ItemsSource keeps the synced sort collection linked, so the Tag sort added
        // next still applies.
        ds.ItemsSource = mixed;
        sorts.Add(new SortDescription("Tag"));
        // The unnamed item's null Tag comes first, the int 2 sorts before the double 2.5, and the
        // Uri lands after the numbers.
        Assert.Equal("-,Al,Cy,Bo", Names(ds));
    }

    [Fact]
    public void CollectionChangesAndNotifyCallsReachTheUpdateNotifier()
    {
        var people = new ObservableCollection<Person>();
        var ds = new LocalDataSource { ItemsSource = people };
        var recorder = new Recorder();
        ds.UpdateNotifier = recorder;
        ds.SchemaChanged += (s, e) => recorder.Log.Add("schema " + e.Count);
        // An empty observable source has no schema until it gets an item.
        Assert.Null(ds.ActualSchema);

        // The grid hears of the schema, with the first item, before any item notice.
        people.Add(P("Cy", 30));
        Assert.NotNull(ds.ActualSchema);
        people.Add(P("Al", 40));
        people.Insert(1, P("Bo", 20));
        people.RemoveAt(0);
        people[1] = P("Di", 50);
        people.Clear();
        // The first add comes through as a schema notice and a clear in place of an insert, and
        // the later replace at index 1 arrives as a remove of Al followed by an insert of Di
        // rather than as a set.
        Assert.Equal(new[] { "schema 1", "clear", "insert 1 Al", "insert 1 Bo", "remove 0 Cy", "remove 1 Al", "insert 1 Di", "clear" }, recorder.Log);

        // So it does for a plain list that starts empty and reports its first item itself.
        var empty = new List<Person>();
        ds.ItemsSource = empty;
        recorder.Log.Clear();
        empty.Add(P("Ed", 60));
        // A plain list raises no change events, so the insert is reported by hand; with no schema
        // yet, it comes through as a schema notice and a clear, as the observable case did.
        ds.NotifyInsertItem(0, empty[0]);
        ds.ItemsSource = empty = new List<Person>();
        empty.Add(P("Fay", 70));
        // A new empty source logs nothing on assignment; the clear notice after its first item
        // again brings the schema first.
        ds.NotifyClearItems();
        Assert.Equal(new[] { "schema 1", "clear", "schema 1", "clear" }, recorder.Log);

        // Sorted by Age: a source index becomes the item's sorted place.
        var list = new List<Person> { P("Cy", 30), P("Al", 40) };
        ds.ItemsSource = list;
        ds.SortDescriptions.Add(new SortDescription("Age"));
        recorder.Log.Clear();
        list.Add(P("Bo", 20));
        ds.NotifyInsertItem(2, list[2]);
        var old = list[1];
        list.RemoveAt(1);
        ds.NotifyRemoveItem(1, old);
        // After sorting by Age, Bo (20) appended at source index 2 is reported at sorted index 0,
        // and Al removed from source index 1 is reported at its sorted index 2 among Bo, Cy and
        // Al.
        Assert.Equal(new[] { "insert 0 Bo", "remove 2 Al" }, recorder.Log);
        Assert.Equal("Bo,Cy", Names(ds));
    }

    [Fact]
    public void ASourceLetGoOfStopsListeningAndSchemaListenersSeeNewItems()
    {
        var items = new CountedCollection<Person> { P("Al", 1) };
        var ds = new LocalDataSource { ItemsSource = items };
        ds.UpdateNotifier = new Recorder();
        // With a notifier assigned, exactly one handler listens to the collection.
        Assert.Equal(1, items.Listeners);
        ds.UpdateNotifier = null; // how the grid lets go of a source
        Assert.Equal(0, items.Listeners);

        int count = -1;
        ds.SchemaChanged += (s, e) => count = e.Count;
        // Assigning a new source raises SchemaChanged with the new item count, four for People().
        ds.ItemsSource = People();
        Assert.Equal(4, count);
    }

    [Fact]
    public void FilterExpressionsEvaluateAndVisit()
    {
        var bob = P("Bob", 42);
        // The provider supplies property values for evaluation and a schema through ActualSchema.
        var provider = new LocalDataSourceDataProvider { ItemsSource = new[] { bob } };
        var isBob = new OperationFilterExpression("Name", FilterExpressionOperatorType.Equal, "Bob");
        var older = new OperationFilterExpression(FilterExpression.Property("Age"), FilterExpressionOperatorType.GreaterThan, FilterExpression.Literal(40));
        var both = new OperationFilterExpression(isBob, FilterExpressionOperatorType.And, older);
        // Not is unary here: its left operand is null and the contains call is its right operand.
        var notX = new OperationFilterExpression((FilterExpression)null, FilterExpressionOperatorType.Not,
            new FunctionFilterExpression(FilterExpressionFunctionType.Contains, FilterExpression.Property("Name"), FilterExpression.Literal("x")));
        var tree = new OperationFilterExpression(both, FilterExpressionOperatorType.Or, notX);
        // Bob is 42 and his name has no "x", so both sides of the Or are true.
        Assert.Equal(true, tree.Evaluate(bob, provider, provider.ActualSchema));
        // Age 40 is not greater than 40, and evaluation works with a null schema.
        Assert.Equal(false, older.Evaluate(P("Al", 40), provider, null));
        // Operands of different number types are promoted to the wider one.
        var sum = new OperationFilterExpression(FilterExpression.Property("Age"), FilterExpressionOperatorType.Add, FilterExpression.Literal(0.5));
        // Age 42 plus the double 0.5 gives the double 42.5.
        Assert.Equal(42.5, sum.Evaluate(bob, provider, null));

        var names = new List<string>();
        new PropertyCollector(names).Visit(tree);
        // Property references are reached in left-to-right order: Name in the equality, Age in the
        // comparison, then Name inside contains.
        Assert.Equal(new[] { "Name", "Age", "Name" }, names);

        var visitor = new ODataDataSourceFilterExpressionVisitor();
        visitor.Visit(tree);
        // This tree is written without parentheses, strings go in single quotes, and contains is
        // written as a function call.
        Assert.Equal("Name eq 'Bob' and Age gt 40 or not contains(Name, 'x')", visitor.ToString());

        // Functions outside the visitor's table keep their own names.
        var isOf = new FunctionFilterExpression(FilterExpressionFunctionType.IsOf, FilterExpression.Property("Age"), FilterExpression.Literal("Edm.String"));
        visitor = new ODataDataSourceFilterExpressionVisitor();
        visitor.Visit(isOf);
        Assert.Equal("isof(Age, 'Edm.String')", visitor.ToString());
        // Age holds an int, so isof against Edm.String is false, and casting Bob's unset Tag gives
        // null.
        Assert.Equal(false, isOf.Evaluate(bob, provider, null));
        var cast = new FunctionFilterExpression(FilterExpressionFunctionType.Cast, FilterExpression.Property("Tag"), FilterExpression.Literal("Edm.String"));
        Assert.Null(cast.Evaluate(bob, provider, null));
    }

    [Fact]
    public void ODataLiteralsAreWrittenTheSameInEveryCulture()
    {
        var filter = new OperationFilterExpression(
            new OperationFilterExpression("Score", FilterExpressionOperatorType.GreaterThan, 88.25),
            FilterExpressionOperatorType.And,
            new OperationFilterExpression("Born", FilterExpressionOperatorType.LessThan, new DateTime(2020, 5, 1, 8, 30, 0)));
        var before = CultureInfo.CurrentCulture;
        try
        {
            // de-DE uses a comma as its decimal separator and th-TH defaults to the Thai Buddhist
            // calendar, yet the text must come out the same; the zero seconds are left off the
            // datetime literal.
            foreach (var culture in new[] { "de-DE", "th-TH" })
            {
                CultureInfo.CurrentCulture = new CultureInfo(culture);
                var visitor = new ODataDataSourceFilterExpressionVisitor();
                visitor.Visit(filter);
                Assert.Equal("Score gt 88.25 and Born lt datetime'2020-05-01T08:30'", visitor.ToString());
            }
        }
        finally
        {
            // Restoring the culture in finally keeps a failed assert from leaving later tests
            // running under another culture.
            CultureInfo.CurrentCulture = before;
        }

        // A duration of whole days has no time part; a zero one still has its seconds.
        var spans = new ODataDataSourceFilterExpressionVisitor();
        spans.Visit(new OperationFilterExpression(
            new OperationFilterExpression("Span", FilterExpressionOperatorType.Equal, TimeSpan.FromDays(2)),
            FilterExpressionOperatorType.And,
            new OperationFilterExpression("Wait", FilterExpressionOperatorType.Equal, TimeSpan.Zero)));
        Assert.Equal("Span eq duration'P2D' and Wait eq duration'PT0S'", spans.ToString());
    }

    class PropertyCollector : FilterExpressionVisitor
    {
        readonly List<string> _names;
        public PropertyCollector(List<string> names) { _names = names; }
        /// <summary>
        /// Only property references are overridden, so the base visitor walks the rest of the tree
        /// and calls this once for each reference it meets.
        /// </summary>
        public override void VisitPropertyReferenceExpression(PropertyReferenceFilterExpression expression)
        {
            _names.Add(expression.PropertyReference);
        }
    }

    [Fact]
    public void RearrangedListViewFollowsSourceChanges()
    {
        var items = new ObservableCollection<Person> { P("Cy", 30), P("Al", 40), P("Bo", 20), P("Ed", 10) };
        var provider = new LocalDataSourceDataProvider { ItemsSource = items };
        var view = new RearrangedListView(provider);
        view.SortComparer = Comparer<object>.Create((a, b) => ((Person)a).Age.CompareTo(((Person)b).Age));
        // Ed (10) fails the filter, leaving ages 20, 30 and 40 in ascending order.
        view.Filter = item => ((Person)item).Age >= 20;
        // The provider's notices reach the view only through Forwarder, which passes each one on
        // unchanged.
        provider.UpdateNotifier = new Forwarder(view);
        view.Refresh();
        string Ages() { return string.Join(",", view.View.Cast<Person>().Select(p => p.Age)); }
        Assert.Equal("20,30,40", Ages());

        items.Add(P("Fi", 35));           // no UpdateNotifier on the view: nothing throws
        items.RemoveAt(1);
        items[0] = P("Cy", 50);
        items.Add(P("Gu", 5));
        // Fi (35) joins, removing Al drops 40, replacing Cy turns 30 into 50, and Gu (5) is
        // filtered out, giving 20, 35, 50.
        Assert.Equal("20,35,50", Ages());

        view.SortComparer = null;
        view.Refresh();
        items.Insert(1, P("Ha", 25));
        // Without a comparer the view keeps source order: Ha (25), inserted at source index 1,
        // lands between Cy (50) and Bo (20), while Ed and Gu stay filtered out.
        Assert.Equal("50,25,20,35", Ages());
        items.Clear();
        Assert.Empty(view.View);
    }

    class Forwarder : IDataSourceDataProviderUpdateNotifier
    {
        readonly ISupportsDataChangeNotifications _to;
        public Forwarder(ISupportsDataChangeNotifications to) { _to = to; }
        public void NotifySetItem(int index, object oldItem, object newItem) { _to.NotifySetItem(index, oldItem, newItem); }
        public void NotifyClearItems() { _to.NotifyClearItems(); }
        public void NotifyInsertItem(int index, object newItem) { _to.NotifyInsertItem(index, newItem); }
        public void NotifyRemoveItem(int index, object oldItem) { _to.NotifyRemoveItem(index, oldItem); }
    }

    /// <summary>
    /// Gives each request an already completed task so it finishes at once, and records the order
    /// in which requests start and the pages that complete; 200 items in pages of 100 make pages 0
    /// and 1, with 1 the last.
    /// </summary>
    class PageWorker : AsyncVirtualDataSourceProviderWorker
    {
        public readonly List<int> Started = new List<int>();
        public readonly List<int> Completed = new List<int>();
        public PageWorker() : base(new AsyncVirtualDataSourceDataProviderWorkerSettings { TimeoutMilliseconds = 20, PageSizeRequested = 100 }) { ActualCount = 200; }
        public Task Run() { return Task.Run(DoWork); }
        public bool Last(int page) { return IsLastPage(page); }
        protected override void MakeTaskForRequest(AsyncDataSourcePageRequest request, int retryDelay)
        {
            Started.Add(request.Index);
            request.TaskHolder = new AsyncDataSourcePageTaskHolder { Task = Task.CompletedTask };
            Tasks.Add(request);
        }
        protected override void ProcessCompletedTask(AsyncDataSourcePageTaskHolder task, int retryDelay, int index, AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder)
        {
            // Completions are recorded off the test thread, so Completed is read and written under
            // its own lock.
            lock (Completed) Completed.Add(index);
        }
    }

    [Fact]
    public void PageWorkerRunsRequestsByPriorityUntilShutdown()
    {
        var worker = new PageWorker();
        worker.AddPageRequest(1, DataSourcePageRequestPriority.Low);
        worker.AddPageRequest(2, DataSourcePageRequestPriority.Low);
        worker.AddPageRequest(3, DataSourcePageRequestPriority.High);
        // Page 2 is withdrawn before the loop starts, so only pages 3 and 1 run.
        worker.RemovePageRequest(2);
        var loop = worker.Run();
        SpinWait.SpinUntil(() => { lock (worker.Completed) return worker.Completed.Count == 2; }, 5000);
        // The high-priority page 3 starts before page 1, which was queued earlier at low priority.
        Assert.Equal(new[] { 3, 1 }, worker.Started);
        Assert.True(worker.Last(1));
        Assert.False(worker.Last(0));

        // After Shutdown the loop task ends and AddPageRequest refuses new pages by returning
        // false.
        worker.Shutdown();
        Assert.True(loop.Wait(5000));
        Assert.False(worker.AddPageRequest(4, DataSourcePageRequestPriority.High));
    }
}
