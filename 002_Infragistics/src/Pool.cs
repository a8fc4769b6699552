/*
 * Keeps a list of active items and a spare list of inactive ones, so callers can ask for a number
 * of items and get recycled instances instead of new ones. Everything flows through the Count
 * setter. Raising Count pulls spares from Inactive first and then calls Create. Lowering it moves
 * items to Inactive or hands them to Destroy. The indexer raises Count to reach an index, and
 * Clear sets Count to zero through the same setter. Create must be set before the pool grows past
 * its spares; the other callbacks are optional.
 */
namespace Infragistics{ using System; using System.Collections.Generic; using System.ComponentModel; /// <summary>
/// A pool that shows currently active items and a preallocated list of items that can become active at any time.
/// </summary><typeparam name="T">The type that this pool manages.</typeparam>
[EditorBrowsable(EditorBrowsableState.Never)]
public class Pool<T> : IIndexedPool<T>
{ /// <summary>
/// Creates an instance of the <seealso cref="Infragistics.Pool"/>
/// </summary>
public Pool() { this.Active = new List<T>(); this.Inactive = new List<T>(); } /// <summary>
/// Get and set the action used to create new items.
/// </summary>
public Func<T> Create { get; set; } /// <summary>
/// Get and set the action for preparing inactive items.
/// </summary>
public Action<T> Disactivate { get; set; } /// <summary>
/// Get and set the action for preparing reused inactive items.
/// </summary>
public Action<T> Activate { get; set; } /// <summary>
/// Get and set the action used to destroy unused items.
/// </summary>
public Action<T> Destroy { get; set; } /// <summary>
/// Gets an activated item at a specified index, and increases the requested count to at least that index so the item exists.
/// </summary>
/// <param name="index">Index to get or create.</param>
public T this[int index]
{ get
{ if (index >= this.Count)
{ this.Count = index + 1; } return this.Active[index]; }} /// <summary>
/// Resets the requested amount to zero, but does not deactivate any items.
/// </summary>
public void Clear() { this.Count = 0; } /// <summary>
/// Get and set the number of active items.
/// </summary>
/// <remarks>
/// Accessing an inactive item will activate it. Setting a count greater than the current number activates more items, recycling available ones and creating new ones as needed. Setting a smaller count deactivates items.
/// </remarks>
public int Count
{ get
{ return this.Active.Count; }
// Growth reuses spares from the end of Inactive first, so the most recently parked item comes back
// first, and Create is called only once Inactive is empty. For example, with 2 active and 3 spare,
// setting 6 moves all 3 spares and creates 1 new item, and Activate runs on all 4.
set
{ var previousActiveCount = this.Active.Count; while (this.Active.Count < value && this.Inactive.Count > 0)
{ var index = this.Inactive.Count -
1; var item = this.Inactive[index]; this.Active.Add(item); this.Inactive.RemoveAt(index); if (this.Activate != null)
{ this.Activate(item); }} while (value > this.Active.Count)
{ var item = this.Create.Invoke(); this.Active.Add(item); if (this.Activate != null)
{ this.Activate(item); }} // Keep at most twice the next power of 2 above the previous active count as inactive items.
// The spare limit starts at 2 and doubles once per bit of the previous active count: a previous
// count of 5 (three bits) gives 16, and a previous count of 0 gives 2.
var collectGarbageAt =
2; while (previousActiveCount != 0)
{ previousActiveCount >>= 1; collectGarbageAt <<=
1; } while (value < this.Active.Count)
{ var index = this.Active.Count -
1; var item = this.Active[index]; this.Active.RemoveAt(index); if (this.Disactivate != null)
{ this.Disactivate(item); }
// Disactivate runs on every removed item, even one then passed to Destroy. After the loop, spares
// over the limit, including ones left over from earlier calls, are destroyed and cut from the end
// of Inactive.
if (this.Inactive.Count < collectGarbageAt)
{ this.Inactive.Add(item); }
else if (this.Destroy != null)
{ this.Destroy(item); }} if (collectGarbageAt < this.Inactive.Count)
{ for (var i = collectGarbageAt; i < this.Inactive.Count; i++)
{ if (this.Destroy != null)
{ this.Destroy(this.Inactive[i]); }} this.Inactive.RemoveRange(collectGarbageAt, this.Inactive.Count - collectGarbageAt); }}} /// <summary>
/// Active items that is being used.
/// </summary>
public List<T> Active { get; set; } /// <summary>
/// Inactive items that are preallocated for efficiency.
/// </summary>
public List<T> Inactive { get; set; } /// <summary>
/// Performs the given action on all items in the pool.
/// </summary>
/// <param name="action">Action to perform</param>
public void DoToAll(Action<T> action)
{ for (int i = 0;
i < this.Inactive.Count; i++)
{ action(this.Inactive[i]); } for (int j = 0; j < this.Active.Count; j++)
{ action(this.Active[j]); }}}}
