/*
 * Checks three collection helpers: an LRUCache's eviction as entries are read and its limit is
 * lowered, a Pool that parks trimmed items as inactive and reuses them before creating new ones,
 * and an AggregateValueCollection that enumerates the value columns of several sources one after
 * another.
 */
using System.Collections;
using Infragistics;
using Infragistics.Collections;
using Xunit;

public class CacheTests
{
    [Fact]
    public void LeastRecentlyUsedEntryIsEvictedFirst()
    {
        var cache = new LRUCache<string, int>(2);
        cache["a"] = 1;
        cache["b"] = 2;
        Assert.Equal(1, cache["a"]);   // "b" is now the least recently used
        // A third key over the limit of two evicts one entry, so the read of "a" on the line above
        // decides which one goes.
        cache["c"] = 3;
        Assert.False(cache.ContainsKey("b"));
        Assert.True(cache.ContainsKey("a"));

        cache.MaxItems = 1;            // lowering the limit evicts from the tail: "a"
        Assert.False(cache.ContainsKey("a"));
        Assert.Equal(3, cache["c"]);
        Assert.Equal(1, cache.Count);
    }

    [Fact]
    public void PoolReusesDeactivatedItemsBeforeCreatingNew()
    {
        int created = 0;
        var activated = new List<int>();
        var pool = new Pool<int> { Create = () => ++created, Activate = activated.Add };
        // Create numbers items 1, 2, 3 as they are made, so the item at index 2 is 3.
        Assert.Equal(3, pool[2]);          // reaching index 2 creates three items
        pool.Count = 1;
        Assert.Equal(new[] { 3, 2 }, pool.Inactive);

        pool.Count = 4;                    // the two spares come back, last parked first
        Assert.Equal(new[] { 1, 2, 3, 4 }, pool.Active);
        Assert.Equal(4, created);
        // Activate runs for new items as well as reused ones: 1 to 3 on creation, 2 and 3 on
        // reuse, then the newly created 4.
        Assert.Equal(new[] { 1, 2, 3, 2, 3, 4 }, activated);
    }

    class Source : IAggregateValueSource
    {
        public IEnumerable ValueColumn { get; set; }
    }

    [Fact]
    public void AggregateEnumeratesEverySourceInTurn()
    {
        var values = new AggregateValueCollection
        {
            ItemsSources = new List<IAggregateValueSource>
            {
                new Source { ValueColumn = new[] { 1, 2 } }, new Source(), new Source { ValueColumn = new int[0] },
                new Source { ValueColumn = new[] { 3 } }
            }
        };
        // Sources whose ValueColumn is null or empty add nothing, and an aggregate with no
        // ItemsSources enumerates as empty.
        Assert.Equal(new object[] { 1, 2, 3 }, values.Cast<object>());
        Assert.Empty(new AggregateValueCollection());
    }
}
