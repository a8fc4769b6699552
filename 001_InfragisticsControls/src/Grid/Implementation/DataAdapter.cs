/*
 * Sits between the grid and an IDataSource. It builds primary key values for items and rows, finds
 * row indices for keys, and maps sectioned cell paths to flat data row indices and back. Replacing
 * DataSource raises PropertyChanged and rebuilds the section table as one default section starting
 * at 0, along with a key-to-section map. Row counts, path mapping and value lookups all read the
 * current source and section table. Range checks against ActualCount turn out-of-range rows into
 * null or -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using Infragistics.Controls.DataSource;



namespace Infragistics.Controls.Grid.Implementation
{
    internal class DataAdapter : INotifyPropertyChanged
    {
        internal ColumnController ColumnController
        { get; set; }

        /// <summary>
        /// Maps a section key to its section index; only sections with a non-null key are entered.
        /// </summary>
        private Dictionary<Object, Int32> _sectionMap = new Dictionary<Object, Int32>();

        public DataAdapter(ColumnController columnController)
        {
            this.ColumnController = columnController;
        }

        private String _groupingKeyPath;
        private ISectionInformation[] _sections;

        private IDataSource _dataSource;
        public IDataSource DataSource
        {
            get { return _dataSource; }
            set
            {
                var oldValue = _dataSource;
                _dataSource = value;
                if (_dataSource != oldValue)
                {
                    OnPropertyChanged("DataSource", oldValue, _dataSource);
                }
            }
        }

        public Object GetItemForKey(PrimaryKeyValue key)
        {
            // Returns null when the key cannot be located, including when the source offers no key
            // lookup.
            Int32 index = IndexOfKey(key);
            if (index == -1)
                return null;

            return DataSource.GetItemAtIndex(index);
        }

        public PrimaryKeyValue GetItemKey(String[] primaryKey, Object item)
        {
            // Without a primary key, the item's hash code serves as its key, so equal keys mean
            // equal hashes, not necessarily the same item.
            if (primaryKey == null)
            {
                if (item == null)
                    return null;
                else if (item != null)
                    return new PrimaryKeyValue(item.GetHashCode());
            }

            // Each named key property is read from the item, in the order given by primaryKey.
            Object[] keyValues = new Object[primaryKey.Length];
            for (int i = 0; i < primaryKey.Length; i++)
            {
                keyValues[i] = DataSource.GetItemProperty(item, primaryKey[i]);
            }
            return new PrimaryKeyValue(primaryKey, keyValues);
        }

        public PrimaryKeyValue GetRowKey(String[] primaryKey, Int32 rowIndex)
        {
            if (DataSource == null)
                return null;

            // Indices outside 0 to ActualCount - 1 have no key: with 10 rows, index 10 or -1 gives
            // null.
            if (rowIndex < 0 || rowIndex > DataSource.ActualCount - 1)
            {
                // this may happen if a virtual vertical scroll is used
                return null;
            }

            Object item = DataSource.GetItemAtIndex(rowIndex);

            if (item == null)
            {
                return null;
            }

            return GetItemKey(primaryKey, item);
        }

        private void OnPropertyChanged(String propertyName, Object oldValue, Object newValue)
        {
            // Listeners get only the property name; the old and new values go to
            // PropertyChangedOverride.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            PropertyChangedOverride(propertyName, oldValue, newValue);
        }


        protected virtual void PropertyChangedOverride(String propertyName, Object oldValue, Object newValue)
        {
            if (propertyName == "DataSource")
            {
                // The old sections and map are cleared first. A non-null source then gets one
                // section starting at 0 with a null key, so the map stays empty; a null source
                // leaves no sections.
                _sections = null;
                _sectionMap.Clear();

                if (this.DataSource != null)
                {
                    if (_sections == null)
                    {
                        _sections = new DefaultSectionInformation[1];
                        _sections[0] = new DefaultSectionInformation(0, null);
                    }
                    for (int i = 0; i < _sections.Length; i++)
                    {
                        if (_sections[i].SectionKey != null)
                        {
                            _sectionMap.Add(_sections[i].SectionKey, i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Will return the row count for all sections joined together (if no sections, will return the total amount of rows).
        /// </summary>
        public Int32 GetRowCount()
        {
            // Reads section 0 through GetRowCountForSection; when no grouping path is set this is
            // the source's ActualCount, or 0 with no source.
            return GetRowCountForSection(0);
        }

        public Int32 IndexOfItemWithKey(PrimaryKeyValue key, Object item)
        {
            // Map the item to the correct place based on its key. If the key is not available then try its index.
            if (_dataSource == null)
            {
                return -1;
            }

            // Key lookup is preferred when the source has a primary key and supports it; otherwise
            // the item itself is searched for, and -1 comes back when neither lookup is supported.
            if (_dataSource.ActualPrimaryKey != null && _dataSource.IsKeyIndexLookupSupported)
            {
                return IndexOfKey(key);
            }
            else if (_dataSource.IsItemIndexLookupSupported)
            {
                return _dataSource.IndexOfItem(item);
            }
            return -1;
        }

        public Int32 IndexOfKey(PrimaryKeyValue key)
        {
            // Map the item to the correct place based on its key.
            if (_dataSource == null)
            {
                return -1;
            }

            if (_dataSource.ActualPrimaryKey != null && _dataSource.IsKeyIndexLookupSupported)
            {
                return _dataSource.IndexOfKey(key.Value);
            }

            return -1;
        }

        public Int32 FastGetItemIndexForKey(String[] primaryKey, PrimaryKeyValue key, Int32 startIndex, Int32 endIndex)
        {
            // Scans the visible range first and falls back to the source's key lookup: a key on
            // row 12 of a visible range 10 to 20 returns 12 without the global search.
            int row = IndexOfVisibleItemByKey(primaryKey, key, startIndex, endIndex);

            if (row >= 0)
            {
                return row;
            }

            return IndexOfKey(key);
        }

        public Int32 IndexOfVisibleItemByKey(String[] primaryKey, PrimaryKeyValue key, Int32 startIndex, Int32 endIndex)
        {
            if (_dataSource == null)
            {
                return -1;
            }

            // A linear scan with both ends inclusive, comparing keys built by the same rule as
            // GetItemKey; null items are skipped.
            for (int i = startIndex; i <= endIndex; i++)
            {
                object item = _dataSource.GetItemAtIndex(i);

                if (item != null)
                {
                    PrimaryKeyValue itemKey = this.GetItemKey(primaryKey, item);

                    if (itemKey != null && itemKey.Equals(key))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public Int32 GetRowCountForSection(Int32 section)
        {
            if (String.IsNullOrEmpty(_groupingKeyPath))
            {
                if (_dataSource == null)
                {
                    return 0;
                }
                else
                {
                    return _dataSource.ActualCount;
                }
            }
            else
            {
                // A section index past the end gives -1 rather than a count.
                if (section >= _sections.Length)
                {
                    return -1;
                }

                return GetRowCountForSectionIndex(section);
            }
        }

        public Int32 GetRowCountForSectionIndex(Int32 section)
        {
            if (section > _sections.Length - 1)
            {
                return -1;
            }

            // Sections are contiguous: each runs up to the next section's start and the last runs
            // to the end. With starts 0, 4 and 9 and 12 rows, the counts are 4, 5 and 3.
            if (section == _sections.Length - 1)
            {
                return _dataSource.ActualCount - _sections[section].StartIndex;
            }
            else
            {
                return _sections[section + 1].StartIndex - _sections[section].StartIndex;
            }
        }

        /// <summary>
        /// Stays 0 while no source is set, since the section table exists only for a non-null
        /// source.
        /// </summary>
        public Int32 SectionCount
        {
            get
            {
                if (_sections == null)
                {
                    return 0;
                }
                else
                {
                    return _sections.Length;
                }
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Returns the path unchanged; every path is passed through it before mapping.
        /// </summary>
        private CellPath NormalizePath(CellPath path)
        {
            return path;
        }

        public Int32 GetDataRow(CellPath path)
        {
            if (path == null)
            {
                return -1;
            }

            path = NormalizePath(path);

            // Without sections, the path row is the data row if it is below ActualCount, otherwise
            // -1. With sections, the section's start is added: section 1 starting at 4, row 2,
            // gives 6.
            if (_sections == null || _sections.Length < 1)
            {
                if (_dataSource.ActualCount > path.Row)
                    return path.Row;
            }
            else
            {
                return _sections[path.Section].StartIndex + path.Row;
            }
            return -1;
        }

        public Object ResolveValue(Int32 fullRow, String key)
        {
            // Rows outside the source give null instead of reaching the source.
            if (fullRow < 0 || fullRow > _dataSource.ActualCount - 1)
            {
                return null;
            }
            return _dataSource.GetItemPropertyAtIndex(fullRow, key);
        }

        public Object ResolveValueForDataRow(Int32 dataRow)
        {
            if (dataRow < 0 || dataRow > _dataSource.ActualCount - 1)
            {
                return null;
            }
            return _dataSource.GetItemAtIndex(dataRow);
        }

        public Object ResolveValueForRow(CellPath path)
        {
            path = NormalizePath(path);
            if (path == null)
            {
                return null;
            }

            int row = GetDataRow(path);

            if (row < 0 || row > _dataSource.ActualCount - 1)
            {
                return null;
            }

            return _dataSource.GetItemAtIndex(row);
        }

        public Int32 GetSectionForRow(Int32 row)
        {
            // With fewer than two sections, every row is in section 0. Otherwise the first section
            // whose successor starts at or after the row is chosen, and the last section takes the
            // rest: with starts 0 and 4, row 3 gives section 0 and row 5 gives section 1.
            if (_sections == null || _sections.Length < 2)
            {
                return 0;
            }

            for (Int32 i = 0; i < _sections.Length; i++)
            {
                if (i >= _sections.Length - 1 || row <= _sections[i + 1].StartIndex)
                {
                    return i;
                }
            }

            return _sections.Length - 1;
        }

        public RowPath GetRowPathForRow(Int32 row)
        {
            // The in-section row is the flat row minus the section's start; this reads _sections,
            // so a source must be set first.
            Int32 section = GetSectionForRow(row);
            return new RowPath(section, row - _sections[section].StartIndex);
        }

        /// <summary>
        /// Returns if the cell at the passed <paramref name="path"/>, has a content which is masqued as a placeholder.
        /// </summary>
        /// <param name="path">target cell path.</param>
        internal bool IsPlaceholderValue(CellPath path, string p)
        {
            // A null source, or a row outside the source, gives false; otherwise the whole row's
            // placeholder status answers for the cell.
            if (_dataSource == null)
                return false;

            Int32 row = GetDataRow(path);
            if (row < 0 || row > _dataSource.ActualCount - 1)
            {
                return false;
            }

            return _dataSource.IsPlaceholderItem(row);
        }
    }
}
