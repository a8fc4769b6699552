/*
 * Maintains a filtered and optionally sorted List<object> over an indexed data source and keeps it
 * current as the source reports inserts, removals and replacements. Each resulting view change is
 * forwarded to an optional UpdateNotifier. Refresh must run first because it creates the view
 * list: it copies every admitted source item, sorts, and reports a single clear. After that, the
 * Notify methods take one of two paths. With a sort comparer, items are placed and found by binary
 * search; without one, a source index is translated into a view index by walking the source
 * alongside the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.DataSource
{
	// Summary:
	// Represents a view over a 'flat', indexable data source allowing for temporarily modifying
	// the structure by filtering and sorting without changing the underlying data source. The
	// view preserves all change notifications to the point where changes in the underlying data
	// will turn into the same events eminating out of the view as well.  If you call sort on a
	// view, a new stable list is created with a predicate to rearrange the view and an IComparer
	// for sorting the view.
	internal class RearrangedListView : ISupportsDataChangeNotifications
	{
		private IDataSourceSupportsIndexedAccess _source;
		private List<object> _view;
		private IComparer<object> _sortComparer;
		/// <summary>
		/// This predicate decides whether a source item appears in the view; null admits every
		/// item.
		/// </summary>
		private RearrangedListViewFilter _filter;
		private ISupportsDataChangeNotifications _updateNotifier;

		// Summary:
		// Returns the live view of the underlying data source. This view can be indexed at both
		// the source level and at the filtered level
		public IList View
		{
			get { return _view; }
		}

		public RearrangedListView(IDataSourceSupportsIndexedAccess sourceList) : base()
		{
			_source = sourceList;
		}

		// Summary:
		// Gets or sets the sorting comparer used to sort the source list
		public IComparer<object> SortComparer
		{
			get { return _sortComparer; }
			// Setting the comparer or the filter does not rebuild the view. The new value applies
			// to later notifications and to the next Refresh, while items already in the view stay
			// placed by the old criteria.
			set { _sortComparer = value; }
		}

		// Summary:
		// Gets or sets the filter used to filter the given source
		public RearrangedListViewFilter Filter
		{
			get { return _filter; }
			set { _filter = value; }
		}

		// Summary:
		// When changes occur in response to filtering, sorting or data source changes, the
		// updates are propegated to this notifier.
		public ISupportsDataChangeNotifications UpdateNotifier
		{
			get { return _updateNotifier; }
			set { _updateNotifier = value; }
		}

		// Summary:
		// Clears and rebuilds the View property. This will take effect all current sorting and
		// filtering. If the source is null, the view is left empty. If there is an UpdateNotifier,
		// it is told to clear its items as well
		public void Refresh()
		{
			// _view is compared by reference with the source, so a new list is made only on the
			// first call or when the view is the source object itself. Otherwise the existing list
			// is reused and cleared.
			if (_view == _source || _view == null)
				_view = new List<object>();

			_view.Clear();

			if (_source == null)
				return;

			var count = _source.ActualCount;

			if (_filter == null)
			{
				// When we don't have a filter, just add all data to the view.
				for (int i = 0; i < count; i++)
				{
					_view.Add(_source.GetItemAtIndex(i));
				}
			}
			else
			{
				// When we have a filter, test every item for admission
				for (int i = 0; i < count; i++)
				{
					var curr = _source.GetItemAtIndex(i);
					if (_filter(curr))
					{
						_view.Add(curr);
					}
				}
			}
			// When we have a sort comparer, the view is resorted
			if (_sortComparer != null)
			{
				_view.Sort(_sortComparer);
			}
			// Listeners get one clear notification for the whole rebuild rather than an insert for
			// each item.
			if (this.UpdateNotifier != null)
			{
				this.UpdateNotifier.NotifyClearItems();
			}
		}

		// Summary:
		// Call this method when your data source has invoked ClearItems as an event response. This
		// will call a clear on the view and call the UpdateNotifier event if it is not null.
		private void OnClearItems()
		{
			_view.Clear();
			if (this.UpdateNotifier != null)
			{
				this.UpdateNotifier.NotifyClearItems();
			}
		}

		// Summary:
		// Notify that an item was altered in the underlying data source in a way that would effect
		// sorting, filtering or notification. A remove is made for the old item and an add for the
		// new item, and the UpdateNotifier is told about them. In the case of no sort comparer being
		// included with the instance, the unsorted removal and insertion are used, which keep the
		// source order.
		public void NotifySetItem(int index, object oldItem, object newItem)
		{
			// A replacement is handled as a removal of oldItem followed by an insertion of
			// newItem, each reported separately. If the filter rejects the new value, the view
			// simply ends up one shorter.
			if (_sortComparer != null)
			{
				RemoveOldFromSorted(oldItem);
				AddNewToSorted(newItem);
			}
			else
			{
				RemoveOldFromUnsorted(index, oldItem);
				AddNewToUnsorted(index, newItem);
			}
		}
		// Summary:
		// Add an item to an unsorted list. The required index to add at is calculated using the
		// source index given and the ListFilter. If no filter exists, the view index is the exact
		// same as the source index. The filter plays a role in reordering the view less than that
		// of the source, whereas sorting reorders significantly more. For a given filter and source
		// index, we can reliably predict where to make the modification to the view.
		private void AddNewToUnsorted(int index, object newItem)
		{
			if (!this.ShouldShow(newItem))
				return;

			// Example: the source is a,b,x,c,d after x was inserted at index 2, the filter hides
			// b, and the view is a,c,d. The walk matches a, skips b, stops at index 2 and returns
			// view index 1, so x goes before c.
			int viewIndex = FindUnsortedViewIndexForSourceIndex(index);
			OnInsertItem(viewIndex, newItem);
		}

		// Summary:
		// Call this method when your data source has invoked InsertItem as an event response. This
		// will call Insert on the view (after modification if the view is the same List<object>)
		// and call the UpdateNotifier event if it is not null.
		//
		// Exceptions:
		//   ArgumentOutOfRangeException
		//     Thrown if the index given is less than zero or greater than the size of the current
		//     View
		private void OnInsertItem(int newIndex, object newItem)
		{
			_view.Insert(newIndex, newItem);
			if (this.UpdateNotifier != null)
			{
				this.UpdateNotifier.NotifyInsertItem(newIndex, newItem);
			}
		}

		// Summary:
		// In cases where one or both of the items is null, there is no .Equals available. This will
		// return true when the two items are null, but before any request is made that could be
		// considered complex string matches. This means that when item1 is null and item 2 is null,
		// that return value is true
		private bool ItemsAreEqual(object item1, object item2)
		{
			if (item1 == null && item2 == null)
				return true;
			if (item1 == null && item2 != null)
				return false;
			if (item1 != null && item2 == null)
				return false;

			return item1.Equals(item2);
		}

		// Summary:
		// When an item is added to a source, and the sorting is not being used, this method can
		// quickly find the location where the item should be inserted in the view, much the way it
		// is in the source. If we find out the view index of an item at source index zero, then an
		// item is added at source index zero, we then know the right place to change.
		private int FindUnsortedViewIndexForSourceIndex(int index)
		{
			// Without a filter the view holds every source item in source order, so the two
			// indexes coincide.
			if (_filter == null)
				return index;

			int sourceIndex = 0;
			int viewIndex = 0;
			int viewCount = _view.Count;

			// Source items before the target index are compared for equality with view items in
			// order. Each match advances the view position, and each miss counts as a filtered-out
			// item. The loop ends at the target index or when the view runs out.
			while (sourceIndex < index && viewIndex < viewCount)
			{
				var item = _source.GetItemAtIndex(sourceIndex);
				if (ItemsAreEqual(item, _view[viewIndex]))
				{
					viewIndex++;
					sourceIndex++;
				}
				else
				{
					sourceIndex++;
				}
			}

			return viewIndex;
		}

		// Summary:
		// Ensures that the item is removed by the most efficient means possible in an unsorted view
		private void RemoveOldFromUnsorted(int index, object oldItem)
		{
			int viewIndex = FindUnsortedViewIndexForSourceIndex(index);

			if (viewIndex >= _view.Count)
				return;

			// The item is removed only when the view item at the computed position equals oldItem.
			// If the filter had hidden oldItem, that position holds a different item and nothing
			// changes.
			if (ItemsAreEqual(oldItem, _view[viewIndex]))
				OnRemoveItem(viewIndex, oldItem);
		}

		// Summary:
		// Call this method when your data source has invoked RemoveAt as an event response. The
		// View instance will call RemoveAt and then notify any listeners.
		//
		// Exceptions:
		//   ArgumentOutOfRangeException
		//     Thrown if the index given is less than zero or greater than the size of the current
		//     View
		private void OnRemoveItem(int oldIndex, object oldItem)
		{
			_view.RemoveAt(oldIndex);
			if (this.UpdateNotifier != null)
			{
				this.UpdateNotifier.NotifyRemoveItem(oldIndex, oldItem);
			}
		}

		// Summary:
		// Inserts the item into the sorted view at the position found by a binary search, if the
		// filter admits it.
		private void AddNewToSorted(object newItem)
		{
			if (this.ShouldShow(newItem))
			{
				// List.BinarySearch needs the view to be sorted by this same comparer. For view
				// 1,3,5 and new item 4 it returns ~2, so the item is inserted at index 2.
				int insertIndex = _view.BinarySearch(newItem, _sortComparer);
				// If no exact match could be found, we are given the bitwise complement of the index of
				// the closest match.
				if (insertIndex < 0)
					insertIndex = ~insertIndex;
				OnInsertItem(insertIndex, newItem);
			}
		}

		// Summary:
		// Remove an item from the View. Because we don't know where the item is in the View, since
		// the index returned from BinarySearch will be wrong if there are duplicate items in the
		// list, we need to perform a binary search and then determine if the item we find is exactly
		// what we are looking for. In the case there are duplicates(item A appears twice in the View
		// list) we need to search the front and back of the list to find it. That is what the loop
		// is for below. It looks ahead and behind the found index for the item we are really
		// looking for. Once we find it, we remove it.
		private void RemoveOldFromSorted(object oldItem)
		{
			// Find the location of the item we are trying to remove
			int removeIndex = _view.BinarySearch(oldItem, _sortComparer);

			// Since we can overshoot the mark on a binary search, because it does not guarentee that
			// the index returned is the first occurance of the item in the list, and also makes no
			// guarentees that the returned index are the index of the item we are searching for in the
			// set of items that are equal to the item we are searching for, we must search up and down
			// the list at increasing intervals to determine if the item exists in the area where the
			// binary search returned an index
			if (removeIndex >= 0)
			{
				int viewCount = _view.Count;
				int i;
				// Pass i checks removeIndex minus i before removeIndex plus i, so the nearest
				// equal item wins, and the lower one on a tie. The loop stops once both sides run
				// off the list.
				for (i = 0; i < viewCount; i++)
				{
					int lowIndex = removeIndex - i;
					int highIndex = removeIndex + i;

					if (lowIndex < 0 && highIndex > viewCount - 1)
						break;

					// Identity here is decided by Equals, not by the comparer, so an item that
					// only compares equal is not taken. If no match is found, removeIndex keeps
					// the search result, and the check below removes nothing unless that item
					// equals oldItem.
					if (lowIndex >= 0 && _view[lowIndex] != null && _view[lowIndex].Equals(oldItem))
					{
						removeIndex = lowIndex;
						break;
					}
					else if (highIndex < viewCount && _view[highIndex] != null && _view[highIndex].Equals(oldItem))
					{
						removeIndex = highIndex;
						break;
					}
				}

				if (removeIndex < 0 || removeIndex > viewCount - 1)
					return;

				var check = _view[removeIndex];

				if (check == null && oldItem == null)
				{
					OnRemoveItem(removeIndex, oldItem);
				}
				else if (check == null)
				{
					return;
				}
				else if (check.Equals(oldItem))
				{
					OnRemoveItem(removeIndex, oldItem);
				}
			}
			else
			{
				// Equally inefficient, but if for nothing else, we need to remove the first found
				// instance of duplicates if they exist
				for (int i = 0, count = _view.Count; i < count; i++)
				{
					// When the comparer finds no match, the whole view is scanned in order and the
					// first item equal to oldItem is removed, or the first null when oldItem is
					// null.
					object curr = _view[i];
					if (ItemsAreEqual(curr, oldItem))
					{
						OnRemoveItem(i, oldItem);
						return;
					}
				}
			}
		}

		private bool ShouldShow(object item)
		{
			if (_filter == null)
				return true;

			return _filter.Invoke(item);
		}

		#region Source Event Methods

		public void NotifyClearItems()
		{
			OnClearItems();
		}

		// Summary:
		// Call this method when your data source has invoked InsertItem as an event response. The
		// system will detect the kind of view being maintained to determine the best route to update
		// the VIEW of the list (showing only items that would be in the view by sorting and filters)
		public void NotifyInsertItem(int index, object newItem)
		{
			// The index is a source index. Only the unsorted path uses it; in the sorted path the
			// comparer alone decides the view position.
			if (_sortComparer != null)
				this.AddNewToSorted(newItem);
			else
				this.AddNewToUnsorted(index, newItem);
		}

		// Summary:
		// Call this method when your data source has invoked RemoveItemAt as an event response. The
		// system will detect the kind of view being maintained to determine the best route to update
		// the VIEW of the list (showing only items that would be in the view by sorting and filters)
		public void NotifyRemoveItem(int index, object oldItem)
		{
			// The sorted path finds oldItem by value, while the unsorted path maps the source
			// index to a view index.
			if (_sortComparer != null)
				this.RemoveOldFromSorted(oldItem);
			else
				this.RemoveOldFromUnsorted(index, oldItem);
		}

		#endregion
	}
}
