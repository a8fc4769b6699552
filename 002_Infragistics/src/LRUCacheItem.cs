/*
 * Links a cache key and value to the node that marks its place in the cache's usage list.
 */
using System.Collections.Generic;

public class LRUCacheItem<TKey, TValue>
{
    public TKey Key { get; set; }
    public TValue Value { get; set; }
    public LinkedListNode<LRUCacheItem<TKey, TValue>> Node { get; set; }
}
