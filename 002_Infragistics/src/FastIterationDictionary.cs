/*
 * Mirrors a Dictionary into parallel public lists of keys, values and removal flags, with ListMap
 * giving each key's position, so callers can walk the entries by index. Removing a key only flags
 * its slot, which keeps the other positions stable. The lists are compacted once the slots exceed
 * three times the live count. Lookups, Count, Keys and Values all come from the inner dictionary,
 * while anyone iterating the lists must skip flagged slots.
 */
using System.Collections.Generic;

namespace Infragistics
{
    public class FastIterationDictionary<TKey, TValue>
    {
        public List<TKey> KeyList { get; set; }
        public List<TValue> ValueList { get; set; }
        public List<bool> RemovedList { get; set; }
        public Dictionary<TKey, int> ListMap { get; set; }
        private Dictionary<TKey, TValue> _internalDictionary = new Dictionary<TKey, TValue>();

        public FastIterationDictionary()
        {
            KeyList = new List<TKey>();
            ValueList = new List<TValue>();
            ListMap = new Dictionary<TKey, int>();
            RemovedList = new List<bool>();
        }

        public void Add(TKey key, TValue value)
        {
            // The inner dictionary is updated first, so a duplicate key throws before any list
            // changes.
            _internalDictionary.Add(key, value);
            KeyList.Add(key);
            ValueList.Add(value);
            // The new key's position is the index of the slot just appended.
            ListMap.Add(key, KeyList.Count - 1);
            RemovedList.Add(false);
        }

        public void Clear()
        {
            _internalDictionary.Clear();
            KeyList.Clear();
            ValueList.Clear();
            ListMap.Clear();
            RemovedList.Clear();
        }

        public bool ContainsKey(TKey key)
        {
            return _internalDictionary.ContainsKey(key);
        }

        public int Count { get { return _internalDictionary.Count; } }

        public IEnumerable<TKey> Keys { get { return _internalDictionary.Keys; } }

        public bool Remove(TKey key)
        {
            bool val = _internalDictionary.Remove(key);
            if (val)
            {
                int idx = this.ListMap[key];
                this.RemovedList[idx] = true;
                this.ListMap.Remove(key);
                // Example: after 10 keys are added, the seventh removal leaves 3 live keys, and 10
                // > 9 triggers Clean. Removing the last live key always triggers it.
                if (RemovedList.Count > ListMap.Count * 3d) //fairly arbitrary number...not sure if allowing that much waste is worth it or not. proper selection will be a balance between speed of continual add/remove vs complexity
                    Clean();
                return val;
            }
            return val;
        }

        /// <summary>
        /// Removes flagged slots in place, stepping i back after each removal so that the shifted
        /// element is examined. Once a slot has been removed, each later live key's ListMap entry
        /// is rewritten to its new position, curr.
        /// </summary>
        void Clean()
        {
            int count = RemovedList.Count;
            int curr = 0;
            bool triggerMap = false;
            for (int i = 0; i < count; i++)
            {
                if (RemovedList[i])
                { //remove the value
                    KeyList.RemoveAt(i);
                    ValueList.RemoveAt(i);
                    RemovedList.RemoveAt(i);
                    i--;
                    count--;
                    triggerMap = true;
                }
                else
                {
                    if (triggerMap)
                    {
                        ListMap.Remove(KeyList[i]);
                        ListMap.Add(KeyList[i], curr);
                    }

                    curr++;
                }
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _internalDictionary.TryGetValue(key, out value);
        }

        public IEnumerable<TValue> Values { get { return _internalDictionary.Values; } }

        public TValue this[TKey key]
        {
            get
            {
                return _internalDictionary[key];
            }
            set
            {
                if (!ContainsKey(key))
                {
                    Add(key, value);
                }
                else
                {
                    _internalDictionary[key] = value;
                    // An existing key's new value is written to the same list slot, so its
                    // position doesn't change.
                    int index = ListMap[key];
                    ValueList[index] = value;
                    RemovedList[index] = false;
                }
            }
        }
    }
}
