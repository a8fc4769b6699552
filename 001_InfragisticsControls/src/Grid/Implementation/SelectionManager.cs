/*
 * Tracks selected rows by primary key, mapping each key to its last known data row index, or -1
 * when that is unknown. It keeps this map in step with the grid's SelectedKeys and SelectedItems,
 * and with inserts, removals and replacements in the data. Selecting or unselecting starts a row
 * animation and notifies the grid with the row's data item. The dictionary keeps removed slots in
 * place, so every scan reads KeyList, ValueList and RemovedList at the same index and skips
 * removed entries.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class SelectionManager
	{

		/// <summary>
		/// Maps each key to its data row index; -1 means the row position is unknown, as after
		/// OnClearItems.
		/// </summary>
		private Infragistics.FastIterationDictionary<PrimaryKeyValue, int> _selectedRows = new FastIterationDictionary<PrimaryKeyValue, int>();

		private Grid _grid;
		private GridAnimationManager _animationManager;

		public SelectionManager(Grid grid, GridAnimationManager animationManager)
		{
			_grid = grid;
			_animationManager = animationManager;
		}

		public void ToggleSelection(CellModel model)
		{
			// Cells whose path is not a content cell never change selection.
			if (!model.Path.IsContentCell)
			{
				return;
			}

			if (IsSelected(model))
			{
				UnselectModel(model);
			}
			else
			{
				SelectModel(model);
			}
		}

		/// <summary>
		/// Besides answering the question, when the key is selected and the grid's SelectedItems
		/// slot for that key is still null, it fills the slot with the row's data item through
		/// OnSelectedRowItemUpdated.
		/// </summary>
		public bool IsSelected(CellModel model)
		{
			int row = _grid.Adapter.GetDataRow(model.Path);

			if (_grid.Adapter.DataSource.IsPlaceholderItem(row))
			{
				return false;
			}

			PrimaryKeyValue key = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

			if (key == null)
			{
				return false;
			}

			bool contains = _selectedRows.ContainsKey(key);

			if (contains)
			{
				int curRow = _selectedRows[key];

				if (curRow == -1)
				{
					_selectedRows[key] = row;
				}

				object dataItem = _grid.Adapter.ResolveValueForRow(model.Path);

				int index = _grid.SelectedKeys.IndexOf(key); 
				
				if (index >= 0 && _grid.SelectedItems.All[index] == null)
				{
					_grid.OnSelectedRowItemUpdated(index, dataItem, key);
				}
			}

			return contains;
		}

		private bool IsSelected(PrimaryKeyValue key)
		{
			return _selectedRows.ContainsKey(key);
		}

		private void UnselectModel(CellModel model)
		{
			int row = _grid.Adapter.GetDataRow(model.Path);
			
			if (_grid.Adapter.DataSource.IsPlaceholderItem(row))
			{
				return;
			}

			PrimaryKeyValue key = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

			UnselectRow(key, row);
		}

		private void SelectModel(CellModel model)
		{
			if (_grid.SelectionMode == GridSelectionMode.None)
			{
				return;
			}

			// In single-row mode every current selection is cleared first. Keys and rows are
			// copied out beforehand because UnselectRow removes entries from the map being
			// scanned.
			if (_grid.SelectionMode == GridSelectionMode.SingleRow)
			{
				// cache the selected rows
				List<PrimaryKeyValue> selectedKeys = _selectedRows.KeyList;
				List<bool> removedKeys = _selectedRows.RemovedList;
				List<PrimaryKeyValue> keys = new List<PrimaryKeyValue>();
				List<int> rows = new List<int>();

				for (int i = 0; i < selectedKeys.Count; i++)
				{
					if (!removedKeys[i])
					{
						keys.Add(selectedKeys[i]);
						rows.Add(_selectedRows.ValueList[i]);
					}
				}

				for (int i = 0; i < keys.Count; i++)
				{
					UnselectRow(keys[i], rows[i]);
				}
			}

			// Placeholder rows and rows without a key are never selected; in single-row mode the
			// existing selections have already been cleared by this point.
			int row = _grid.Adapter.GetDataRow(model.Path);

			if (_grid.Adapter.DataSource.IsPlaceholderItem(row))
			{
				return;
			}

			PrimaryKeyValue key =  _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

			if (key == null)
			{
				return;
			}

			SelectRow(key, row);
		}

		/// <summary>
		/// A key already present is not added or animated again, but the grid is still notified
		/// when the row resolves to an item. The animation runs only for a known row, meaning row
		/// &gt;= 0.
		/// </summary>
		private void SelectRow(PrimaryKeyValue key, int row)
		{
			if (!_selectedRows.ContainsKey(key))
			{
				_selectedRows.Add(key, row);

				if (row >= 0)
				{
					_animationManager.StartRowSelectionAnimation(_grid, row);
				}
			}

			object dataItem = _grid.Adapter.ResolveValueForDataRow(row);

			if (dataItem != null)
			{
				_grid.OnRowSelected(dataItem, key);
			}
		}

		private void UnselectRow(PrimaryKeyValue key, int row)
		{
			if (_selectedRows.ContainsKey(key))
			{
				_selectedRows.Remove(key);

				if (row >= 0)
				{
					// The row is animated only if it still holds the same key, so a row that now
					// shows a different item keeps its look.
					PrimaryKeyValue newKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

					if (newKey != null && newKey.Equals(key) && row >= 0)
					{
						_animationManager.StartRowUnselectionAnimation(_grid, row);
					}
				}
			}

			// The grid is notified even if the key was not in the map, as long as the row resolves
			// to an item; row -1 resolves to null, so nothing is sent.
			object dataItem = _grid.Adapter.ResolveValueForDataRow(row);

			if (dataItem != null)
			{
				_grid.OnRowUnselected(dataItem, key);
			}
		}

		/// <summary>
		/// Since the columns do not normally render less cells than is available. 
		/// The view will render all that is possible. But the controllers cannot account for when a row disappears 
		/// becuase of a set grouping or filter property change.
		/// In such cases the controller needs to be able to know when the selected collection does not fall within 
		/// the rendered scope and to be able to deselect that row.
		/// </summary>
		public void UpdateSelectedState()
		{
			// First pass: each key in the grid's SelectedKeys gets a row from the map or, if
			// unknown, from a search of the visible range and then the whole source. Keys not yet
			// in the map are selected.
			IList<PrimaryKeyValue> selectedKeys = GetResolvedSelectedKeys();

			Dictionary<PrimaryKeyValue, int> keysInDS = new Dictionary<PrimaryKeyValue, int>();

			for (int i = 0; i < selectedKeys.Count; i++)
			{
				PrimaryKeyValue key = selectedKeys[i];

				int row = -1;

				if (_selectedRows.ContainsKey(key))
				{
					row = _selectedRows[key];
				}

				// The row stays -1 if neither lookup finds the key; SelectRow then adds the key
				// without animation or notification.
				if (row == -1)
				{
					row = _grid.Adapter.FastGetItemIndexForKey(_grid.GetResolvedPrimaryKey(), key, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
				}

				if (!keysInDS.ContainsKey(key))
				{
					keysInDS.Add(key, row);
				}

				if (!IsSelected(key))
				{
					SelectRow(key, row);
				}
			}

			List<PrimaryKeyValue> internalKeys = _selectedRows.KeyList;
			List<bool> internalRemovedKeys = _selectedRows.RemovedList;
			List<PrimaryKeyValue> toUnselect = new List<PrimaryKeyValue>();
			List<int> toUnselectRow = new List<int>();

			// Second pass: internal keys missing from SelectedKeys are collected first, then
			// unselected, so removals do not disturb the scan.
			for (int i = 0; i < internalKeys.Count; i++)
			{
				if (!internalRemovedKeys[i])
				{
					PrimaryKeyValue key = internalKeys[i];
					// now check if all the keys are still in the DS
					if (!keysInDS.ContainsKey(key))
					{
						toUnselect.Add(key);
						toUnselectRow.Add(_selectedRows.ValueList[i]);
					}
				}

			}

			for (int i = 0; i < toUnselectRow.Count; i++)
			{
				UnselectRow(toUnselect[i], toUnselectRow[i]);
			}

			// Third pass: items in SelectedItems whose key is not in SelectedKeys are unselected,
			// so the grid is told to drop them.
			for (int i = 0; i < _grid.SelectedItems.All.Count; i++)
			{
				PrimaryKeyValue key = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), _grid.SelectedItems.All[i]);

				if (!keysInDS.ContainsKey(key))
				{
					int row = -1;

					if (_selectedRows.ContainsKey(key))
					{
						row = _selectedRows[key];
					}

					if (row == -1)
					{
						row = _grid.Adapter.FastGetItemIndexForKey(_grid.GetResolvedPrimaryKey(), key, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
					}

					UnselectRow(key, row);
				}
			}
		}

		private IList<PrimaryKeyValue> GetResolvedSelectedKeys()
		{
			return _grid.SelectedKeys.All;
		}

		/// <summary>
		/// Keeps every selection but marks its row as unknown, because the old indices no longer
		/// apply once the items are cleared.
		/// </summary>
		public void OnClearItems()
		{
			for (int i = 0; i < _selectedRows.KeyList.Count; i++)
			{
				if (!_selectedRows.RemovedList[i])
				{
					PrimaryKeyValue key = _selectedRows.KeyList[i];

					_selectedRows[key] = -1;
				}
			}
		}

		/// <summary>
		/// Moves selected rows at or after the insert point down by one: with selections at 2 and
		/// 5, inserting at 3 keeps 2 and turns 5 into 6.
		/// </summary>
		public void OnRowInsertedAt(int row)
		{
			for (int i = 0; i < _selectedRows.KeyList.Count; i++)
			{
				if (!_selectedRows.RemovedList[i])
				{
					PrimaryKeyValue key = _selectedRows.KeyList[i];
					int r = _selectedRows.ValueList[i];

					if (r >= row)
					{
						_selectedRows[key] = r + 1;
					}
				}
			}
		}

		/// <summary>
		/// Rows after the removed one move up by one, and a selection on the removed row is
		/// unselected using its old index: with selections at 3 and 7, removing row 3 unselects 3
		/// and moves 7 to 6.
		/// </summary>
		public void OnRowRemovedAt(int row)
		{
			List<PrimaryKeyValue> keys = new List<PrimaryKeyValue>();
			List<int> rows = new List<int>();

			for (int i = 0; i < _selectedRows.KeyList.Count; i++)
			{
				if (!_selectedRows.RemovedList[i])
				{
					PrimaryKeyValue key = _selectedRows.KeyList[i];
					int r = _selectedRows.ValueList[i];

					if (r == row)
					{
						keys.Add(key);
						rows.Add(r);
					}

					if (r > row)
					{
						_selectedRows[key] = r - 1;
					}
				}
			}

			for (int i = 0; i < keys.Count; i++)
			{
				UnselectRow(keys[i], rows[i]);
			}
		}

		/// <summary>
		/// A replaced item loses its selection, since its row may now hold a different key; other
		/// rows keep their indices.
		/// </summary>
		public void OnSetItem(int index)
		{
			List<PrimaryKeyValue> keys = new List<PrimaryKeyValue>();
			List<int> rows = new List<int>();

			for (int i = 0; i < _selectedRows.KeyList.Count; i++)
			{
				if (!_selectedRows.RemovedList[i])
				{
					PrimaryKeyValue key = _selectedRows.KeyList[i];
					int r = _selectedRows.ValueList[i];

					if (r == index)
					{
						keys.Add(key);
						rows.Add(r);
					}
				}
			}

			for (int i = 0; i < keys.Count; i++)
			{
				UnselectRow(keys[i], rows[i]);
			}
		}
	}
}
