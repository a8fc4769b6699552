/*
 * Keeps at most MaxItems values by key and evicts the one used least recently. A linked list holds
 * the entries in order of use, newest first. Each entry stores its own list node, so a hit can
 * move to the front in constant time, while the dictionary maps keys to entries. Reads, writes and
 * overwrites all count as uses, and every insert or lowered limit evicts from the tail of the
 * list.
 */
using System.Collections.Generic;
using Infragistics;

public class LRUCache<TKey, TValue>
{
    int _maxItems;

    LinkedList<LRUCacheItem<TKey, TValue>> _usedOrder = new LinkedList<LRUCacheItem<TKey, TValue>>();
    FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>> _cache = new FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>>();

    public LRUCache(int maxItems)
    {
        _maxItems = maxItems;
    }

    public int MaxItems
    {
        get { return _maxItems; }
        set
        {
            _maxItems = value;

            // Lowering the limit from 5 to 2 evicts the three least recently used entries, one at
            // a time from the tail.
            while (_cache.Count > _maxItems)
            {
                Remove(_usedOrder.Last.Value.Key);
            }
        }
    }

    public FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>> InnerCache { get { return _cache; } }

    public bool ContainsKey(TKey key)
    {
        return _cache.ContainsKey(key);
    }

    public TValue this[TKey key]
    {
        get
        {
            // A missing key yields default(TValue) without adding anything or changing the order.
            if (!_cache.ContainsKey(key))
                return default(TValue);
            var item = _cache[key];
            var node = item.Node;

            _usedOrder.Remove(node);
            // AddFirst with a value creates a new node, so the entry's stored node must be updated
            // next, or a later Remove would target a node that is no longer in the list.
            _usedOrder.AddFirst(node.Value);
            item.Node = _usedOrder.First;
            return item.Value;
        }
        set
        {
            if (!_cache.ContainsKey(key))
            {
                var item = new LRUCacheItem<TKey, TValue> { Value = value, Key = key };
                _usedOrder.AddFirst(item);
                item.Node = _usedOrder.First;
                _cache.Add(key, item);
            }
            else
            {
                // Reading through the getter moves the entry to the front, so an overwrite also
                // counts as a use.
                var tmp = this[key];
                _cache[key].Value = value;
            }

            // With a limit of 1, adding a second key evicts the first, because it is now at the
            // tail.
            while (_cache.Count > _maxItems)
            {
                Remove(_usedOrder.Last.Value.Key);
            }
        }
    }
    public void Remove(TKey key)
    {
        if (!_cache.ContainsKey(key))
            return;

        var item = _cache[key];
        _usedOrder.Remove(item.Node);
        _cache.Remove(item.Key);
    }

    public void Clear()
    {
        _cache.Clear();
        _usedOrder = new LinkedList<LRUCacheItem<TKey, TValue>>();
    }

    public int Count { get { return _cache.Count; } }
}
