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
        cache["c"] = 3;
        Assert.False(cache.ContainsKey("b"));
        Assert.True(cache.ContainsKey("a"));

        cache.MaxItems = 1;            // lowering the limit evicts from the tail: "a"
        Assert.False(cache.ContainsKey("a"));
        Assert.Equal(3, cache["c"]);
        Assert.Equal(1, cache.Count);
    }
}
