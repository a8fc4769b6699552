/*
 * Checks how DataSeriesAdapter turns an items source into suggested chart series: category series
 * for text with numbers, a scatter series for a pair of numbers, series found inside nested
 * collections, and the removal of unsupported and duplicate series with the events raised during
 * each step. It also checks that a change to an observed source reruns the adapter and that a null
 * source leaves no series. CountedCollection counts the handlers attached to its
 * CollectionChanged, so a test can tell whether providers from earlier runs still listen.
 */
using System.Collections.ObjectModel;
using Infragistics.Controls.Charts.DataAdapters;
using Xunit;

// An observable collection that counts who listens to it.
class CountedCollection<T> : ObservableCollection<T>
{
    public int Listeners;
    /// <summary>
    /// Overriding the event routes each subscribe and unsubscribe through the counter before it
    /// reaches the base collection, so Listeners equals subscriptions minus unsubscriptions.
    /// </summary>
    public override event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged
    {
        add { Listeners++; base.CollectionChanged += value; }
        remove { Listeners--; base.CollectionChanged -= value; }
    }
}

public class DataSeriesAdapterTests
{
    public class Sale { public string Month { get; set; } public double Revenue { get; set; } public int Units { get; set; } }
    public class Point2 { public double X { get; set; } public double Y { get; set; } }

    /// <summary>
    /// Month is text while Revenue and Units are numbers, the mix that yields category series
    /// labelled by Month.
    /// </summary>
    static List<Sale> Sales() => new List<Sale> { new Sale { Month = "Jan", Revenue = 1, Units = 5 }, new Sale { Month = "Feb", Revenue = 3, Units = 2 } };
    static string[] Names(DataSeriesAdapter a) => a.DataSeries.Select(s => s.Name).ToArray();

    [Fact]
    public void TextAndNumbersGiveCategorySeriesLabelledByTheText()
    {
        var a = new DataSeriesAdapter { ItemsSource = Sales() };
        Assert.Equal(new[] { "Revenue", "Units" }, Names(a)); // the scatter pair of both is a duplicate of lower priority
        Assert.All(a.DataSeries, s =>
        {
            Assert.Equal(DataSeriesType.Column, s.SuggestedSeries);
            Assert.Equal("Month", s.FindMatchingHint(DataSeriesMemberIntentType.AxisLabelValue).Path);
        });
    }

    [Fact]
    public void TwoNumbersWithoutTextGiveAScatterSeries()
    {
        var a = new DataSeriesAdapter { ItemsSource = new List<Point2> { new Point2 { X = 1, Y = 5 }, new Point2 { X = 2, Y = 3 } } };
        var s = Assert.Single(a.DataSeries);
        Assert.Equal("X_Y", s.Name);
        Assert.Equal(DataSeriesType.ScatterLine, s.SuggestedSeries); // X only rises
    }

    [Fact]
    public void SubCollectionsGiveSeriesUnderTheirPathsRootFirst()
    {
        var sales = Sales();
        // The same list held twice is reached twice in one run.
        var a = new DataSeriesAdapter { ItemsSource = new List<object> { new List<object> { sales, sales } } };
        // Paths index from the outer list: [0] is the inner list, and [0].[0] and [0].[1] are its
        // two entries; each entry is the Sales list, which gives two series, so every path appears
        // twice.
        Assert.Equal(new[] { "[0].[0]", "[0].[0]", "[0].[1]", "[0].[1]" }, a.DataSeries.Select(s => s.DataPath));
        Assert.All(a.DataSeries, s => Assert.Same(sales, s.Data));
    }

    [Fact]
    public void UnsupportedSeriesAreRemovedBeforeDuplicates()
    {
        var a = new DataSeriesAdapter { ItemsSource = Sales() };
        int raised = 0;
        a.RemovingUnsupported += (sender, e) =>
        {
            raised++;
            Assert.Same(a, sender);
            // Three series at this point are the two column series plus the Revenue_Units scatter
            // series, so the event fires before anything has been removed.
            Assert.Equal(3, e.RunContext.GetDataSeriesCount());
            return true;
        };
        // Assigning SupportedSeriesTypes starts a new run on the same source, which raises
        // RemovingUnsupported exactly once.
        a.SupportedSeriesTypes = new[] { DataSeriesType.ScatterLine };
        Assert.Equal(1, raised);
        Assert.Equal(new[] { "Revenue_Units" }, Names(a)); // the columns that outrank it are gone first
    }

    [Fact]
    public void DuplicatesAreReportedAndTheRuleOfHigherPriorityWins()
    {
        var a = new DataSeriesAdapter();
        a.Rules.Move(1, 0); // the scatter rule (priority 9) now runs before the category rule (10)
        var paths = new List<string>();
        a.RemovingDuplicates += (sender, e) => { paths.Add(e.DuplicatePath); Assert.Equal(2, e.MatchingSeries.Length); return true; };
        a.ItemsSource = Sales();
        // Each column series is reported as a duplicate with two matching series, and the
        // priority-10 category rule's series are kept even though that rule now runs second.
        Assert.Equal(new[] { "Revenue", "Units" }, paths);
        Assert.Equal(new[] { "Revenue", "Units" }, Names(a));
    }

    [Fact]
    public void AnInsertIntoTheSourceUpdatesTheSeries()
    {
        var items = new CountedCollection<Point2>();
        var a = new DataSeriesAdapter { ItemsSource = items };
        Assert.Empty(a.DataSeries);
        // Adding to the observed collection reruns the adapter without any call to Refresh.
        items.Add(new Point2 { X = 1, Y = 2 });
        Assert.Equal("X_Y", Assert.Single(a.DataSeries).Name);
        a.Refresh();
        Assert.Equal(1, items.Listeners); // providers of earlier runs no longer listen
    }

    [Fact]
    public void NullItemsSourceGivesNoSeries()
    {
        var a = new DataSeriesAdapter { ItemsSource = Sales() };
        // Setting the source to null clears the series left by the previous run.
        a.ItemsSource = null;
        Assert.Empty(a.DataSeries);
    }
}
